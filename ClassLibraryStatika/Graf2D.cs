/*
 * Edits a single chain of nodes on a 2D panel and draws it into an offscreen bitmap, which is then
 * copied onto the panel's Graphics. The current plane (rovina 3 = XY, 2 = XZ, 1 = YZ) decides
 * which two model axes map to screen right and screen up, and Meritko converts mm to px around
 * centerPoint. The public mouse and key methods dispatch on the mode stav. They add or select
 * nodes, segments, supports, forces and dimensions in the shared Curve, and they keep any
 * half-done operation in a few fields that Zrus clears. The toolbar profile and force template are
 * copied into new elements, and the ZmenaProfilu and ZmenaSil flags tell the form to reread them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Editor soucasti na panelu 2D: kresleni retezu usecek, koty, profily, vazby a sily
    /// </summary>
    public class Graf2D
    {
        /// <summary>
        /// Modes that Click switches on; SetStav receives one as an int and cancels any half-done
        /// operation when the mode actually changes.
        /// </summary>
        public enum Stav { pozice3Body, Usecky, KotaXYZ, KotaD, Vazby, Sily }

        //druh vybraneho prvku
        enum Vyber { nic, uzel, usecka, vazba, sila, kota }

        //vzdalenost v px, do ktere se prvek vybere
        const float Tolerance = 8;

        /// <summary>
        /// Panel size in px; it also sets the bitmap size and the length of the axis lines.
        /// </summary>
        Vec2D panel;
        /// <summary>
        /// Screen position of the model origin; Obr and Model both measure from it.
        /// </summary>
        Vec2D centerPoint;
        Graphics g;
        Bitmap obraz;
        /// <summary>
        /// The edited model; Load replaces the whole object and GetCurve hands out this same
        /// instance.
        /// </summary>
        Curve curve = new Curve();
        Stav stav = Stav.pozice3Body;
        /// <summary>
        /// Visible model width in mm; only size.x enters Meritko, and because it starts as a copy
        /// of panel the initial scale is 1 px per mm.
        /// </summary>
        Vec2D size;
        int rovina = 3;
        Status status = new Status();
        /// <summary>
        /// Template from the toolbar; each new segment and AplikujProfil get their own copy of it,
        /// so segments never share one Profile object.
        /// </summary>
        Profile profil = new Profile();

        Vyber vyber = Vyber.nic;
        /// <summary>
        /// Index into the list that matches vyber; it goes stale when that list changes, which is
        /// why Delete and Load reset the selection.
        /// </summary>
        int vybrany = -1;

        Vazba.Typ stavVazby = Vazba.Typ.Podpora;
        /// <summary>
        /// Template for new forces; Click copies it into each force it places.
        /// </summary>
        Sila stavSily = new Sila();

        //rozpracovane operace: cara za ukazatelem, prvni uzel koty, kota cekajici na hodnotu, tazeni
        bool kresli;
        /// <summary>
        /// Last pointer position seen by MouseMove while not dragging; it is the free end of the
        /// dashed line in Usecky mode.
        /// </summary>
        PointF? ukazatel;
        /// <summary>
        /// First node of an XYZ dimension, or -1 while none is picked.
        /// </summary>
        int kotaUzel = -1;
        Curve.Kota cekajiciKota;
        bool tah;
        /// <summary>
        /// Force chosen by the last Click, either selected or just placed; MouseDown needs it to
        /// start a direction drag.
        /// </summary>
        Sila tazenaSila;

        public Graf2D(Vec2D panel, Vec2D centerPoint, Graphics g, bool soucastJe2D)
        {
            // Copies are taken so that later changes to the caller's vectors do not move the
            // origin or change the scale.
            this.panel = new Vec2D(panel);
            this.centerPoint = new Vec2D(centerPoint);
            this.g = g;
            size = new Vec2D(panel);
            obraz = new Bitmap((int)panel.x, (int)panel.y);
            StartDockPoint = new Vec2D(centerPoint);
        }

        #region Vlastnosti
        public int SetStav
        {
            set
            {
                // Setting the current mode again does nothing, so an unfinished chain or dimension
                // survives a repeated toolbar click.
                if ((Stav)value != stav)
                {
                    Zrus();
                    stav = (Stav)value;
                    Paint();
                }
            }
        }
        public Stav GetStav
        {
            get { return stav; }
        }
        public Profile Profil
        {
            get { return profil; }
        }
        public bool ZmenaProfilu { get; set; }
        public bool ZmenaSil { get; set; }
        //kota ceka na hodnotu; false od formulare hodnotu potvrdi
        public bool NactiHodnotuKoty
        {
            // True while an XYZ dimension waits for the form to supply its value.
            get { return cekajiciKota != null; }
            set
            {
                // Only setting false with a pending dimension has an effect: nodes are moved to
                // match HodnotaKoty first, and then the dimension is stored.
                if (!value && cekajiciKota != null)
                {
                    NastavKotu(cekajiciKota, HodnotaKoty);
                    curve.koty.Add(cekajiciKota);
                    cekajiciKota = null;
                    Paint();
                }
            }
        }
        public float HodnotaKoty { get; set; }
        public bool StartDock { get; set; }
        public Vec2D StartDockPoint { get; set; }
        public Vec2D Size
        {
            get { return size; }
            set
            {
                // A larger size.x zooms out, because Meritko = panel.x / size.x.
                size = value;
                Paint();
            }
        }
        public int Rovina
        {
            get { return rovina; }
            set
            {
                // Changes only the projection; the model coordinates stay as they are.
                rovina = value;
                Paint();
            }
        }
        public Status Status
        {
            get { return status; }
        }
        #endregion

        #region Souradnice
        float Meritko
        {
            // Example: panel.x = 600 px and size.x = 300 mm give 2 px per mm.
            get { return panel.x / size.x; }
        }
        //osy roviny: doprava a nahoru
        int OsaU
        {
            // Plane 1 (YZ) shows Y to the right; the other two planes show X.
            get { return rovina == 1 ? 1 : 0; }
        }
        int OsaV
        {
            // Plane 3 (XY) shows Y upward; the other two planes show Z.
            get { return rovina == 3 ? 1 : 2; }
        }

        PointF Obr(Vec3D p)
        {
            // Screen Y grows downward, so the up-axis coordinate is subtracted.
            return new PointF(centerPoint.x + p[OsaU] * Meritko, centerPoint.y - p[OsaV] * Meritko);
        }

        //smer v modelu -> jednotkovy smer na obrazovce (kolmy k rovine: nahoru)
        PointF SmerObr(Vec3D d)
        {
            // The up component is negated for the same reason as in Obr; a direction along the
            // hidden axis falls back to (0, -1), which points up on screen.
            float u = d[OsaU], v = -d[OsaV], delka = (float)Math.Sqrt(u * u + v * v);
            return delka > 1e-6 ? new PointF(u / delka, v / delka) : new PointF(0, -1);
        }

        //bod obrazovky -> souradnice roviny v mm (s krokem na mrizku 10 mm)
        void Model(PointF p, out float u, out float v)
        {
            // Inverse of Obr for the two in-plane axes; example: 47 px right of centerPoint at 2
            // px/mm gives u = 23.5 mm.
            u = (p.X - centerPoint.x) / Meritko;
            v = (centerPoint.y - p.Y) / Meritko;
            if (status.Krok)
            {
                // With Krok on, 23.5 becomes Math.Round(2.35) * 10 = 20 mm; Math.Round rounds
                // halves to even, so 25 becomes 20, not 30.
                u = (float)Math.Round(u / 10) * 10;
                v = (float)Math.Round(v / 10) * 10;
            }
        }

        static float Vzdalenost(PointF a, PointF b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        static PointF Posun(PointF p, PointF smer, float k)
        {
            return new PointF(p.X + k * smer.X, p.Y + k * smer.Y);
        }

        //nejblizsi bod usecky k bodu p na obrazovce: pomer podel usecky a vzdalenost v px
        float Pata(int usecka, PointF p, out float poloha)
        {
            // Projects p onto the segment as drawn and clamps to its ends; example: a = (0,0), b =
            // (10,0), p = (15,3) gives 150/100 = 1.5, clamped to 1, distance to (10,0) ≈ 5.83 px.
            PointF a = Obr(curve.uzly[usecka]), b = Obr(curve.uzly[usecka + 1]);
            float dx = b.X - a.X, dy = b.Y - a.Y, d2 = dx * dx + dy * dy;
            poloha = d2 > 0 ? Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / d2)) : 0;
            return Vzdalenost(p, new PointF(a.X + poloha * dx, a.Y + poloha * dy));
        }

        //nejblizsi misto retezu; u uzlu se prichyti na uzel
        bool NejblizsiMisto(PointF p, out int usecka, out float poloha)
        {
            usecka = -1;
            poloha = 0;
            // Unlike Najdi, there is no distance limit, so any click snaps to some segment as long
            // as one exists.
            float min = float.MaxValue, f;
            for (int i = 0; i < curve.PocetUsecek; i++)
            {
                float d = Pata(i, p, out f);
                if (d < min)
                {
                    min = d;
                    usecka = i;
                    poloha = f;
                }
            }
            if (usecka < 0)
                return false;
            // A foot within Tolerance px of an end node is moved onto the node, so supports and
            // forces can sit exactly on a node.
            PointF bod = Obr(curve.Bod(usecka, poloha));
            if (Vzdalenost(bod, Obr(curve.uzly[usecka])) < Tolerance)
                poloha = 0;
            else if (Vzdalenost(bod, Obr(curve.uzly[usecka + 1])) < Tolerance)
                poloha = 1;
            return true;
        }
        #endregion

        #region Znacky
        //kotovaci cara koty na obrazovce
        void KotaCara(Curve.Kota kota, out PointF a, out PointF b)
        {
            PointF p1 = Obr(curve.uzly[kota.uzel1]), p2 = Obr(curve.uzly[kota.uzel2]);
            // A dimension along the right-hand axis lies 25 px above the higher of its two nodes,
            // and one along the up axis lies 25 px to the right of the righter node.
            if (kota.osa == OsaU)
            {
                float y = Math.Min(p1.Y, p2.Y) - 25;
                a = new PointF(p1.X, y);
                b = new PointF(p2.X, y);
            }
            else if (kota.osa == OsaV)
            {
                float x = Math.Max(p1.X, p2.X) + 25;
                a = new PointF(x, p1.Y);
                b = new PointF(x, p2.Y);
            }
            else
            {
                // The remaining cases are the true-length dimension (osa -1) and a dimension along
                // the axis hidden by the current plane; both are offset 25 px to one side of the
                // line joining the nodes.
                PointF k = SmerObr(Kolmo(curve.uzly[kota.uzel2] - curve.uzly[kota.uzel1]));
                a = Posun(p1, k, -25);
                b = Posun(p2, k, -25);
            }
        }

        //kolmice ke smeru v rovine obrazovky
        Vec3D Kolmo(Vec3D d)
        {
            // Rotates the in-plane part by +90°: (u, v) becomes (-v, u), and the hidden component
            // stays 0.
            Vec3D k = new Vec3D(0, 0, 0);
            k[OsaU] = -d[OsaV];
            k[OsaV] = d[OsaU];
            return k;
        }

        float HodnotaKotyZ(Curve.Kota kota)
        {
            Vec3D d = curve.uzly[kota.uzel2] - curve.uzly[kota.uzel1];
            // osa -1 gives the true 3D distance; otherwise the absolute difference along that axis
            // is used.
            return kota.osa < 0 ? d.Norm() : Math.Abs(d[kota.osa]);
        }

        //smer pusobeni sily na obrazovce
        PointF SmerSily(Sila s)
        {
            Vec3D t, n, b;
            curve.Ramec(s.usecka, s.n, out t, out n, out b);
            // A twisting moment (Kroutici) is drawn along the segment direction; other types use
            // the vector from Sila.Vektor in the frame built from the force's stored normal.
            return SmerObr(s.typ == Sila.Typ.Kroutici ? t : s.Vektor(t, n, b));
        }

        //misto, kde se znacka vazby nebo sily vybira
        PointF ZnackaVazby(Vazba v)
        {
            // The pick point sits 12 px toward -n, at the triangle that KresliVazbu draws.
            return Posun(Obr(curve.Bod(v.usecka, v.poloha)), SmerObr(v.n), -12);
        }
        PointF ZnackaSily(Sila s)
        {
            PointF bod = Obr(curve.Bod(s.usecka, s.poloha));
            // A load is picked at a point 20 px back along its arrow; other types are picked 16 px
            // along +n, next to their label.
            if (s.typ == Sila.Typ.Zatizeni)
                return Posun(bod, SmerSily(s), -20);
            return Posun(bod, SmerObr(s.n), 16);
        }
        #endregion

        #region Vyber
        void Zkus(float d, Vyber co, int i, ref float min, ref Vyber nalezeno, ref int index)
        {
            // The strict comparison keeps the earlier candidate on a tie, so forces beat nodes,
            // and nodes beat supports and dimensions, at equal distance.
            if (d < min)
            {
                min = d;
                nalezeno = co;
                index = i;
            }
        }

        //nejblizsi prvek do tolerance; jen = druh, ktery se hleda (nic = vse)
        void Najdi(PointF p, Vyber jen, out Vyber co, out int index)
        {
            // min starts at Tolerance, so nothing farther than 8 px can be found, and co stays
            // nic.
            float min = Tolerance, f;
            bool vse = jen == Vyber.nic;
            co = Vyber.nic;
            index = -1;
            if (vse || jen == Vyber.sila)
                for (int i = 0; i < curve.sily.Count; i++)
                    Zkus(Vzdalenost(p, ZnackaSily(curve.sily[i])), Vyber.sila, i, ref min, ref co, ref index);
            if (vse || jen == Vyber.uzel)
                for (int i = 0; i < curve.uzly.Count; i++)
                    Zkus(Vzdalenost(p, Obr(curve.uzly[i])), Vyber.uzel, i, ref min, ref co, ref index);
            if (vse)
            {
                for (int i = 0; i < curve.vazby.Count; i++)
                    Zkus(Vzdalenost(p, ZnackaVazby(curve.vazby[i])), Vyber.vazba, i, ref min, ref co, ref index);
                for (int i = 0; i < curve.koty.Count; i++)
                {
                    PointF a, b;
                    KotaCara(curve.koty[i], out a, out b);
                    Zkus(Vzdalenost(p, new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2)), Vyber.kota, i, ref min, ref co, ref index);
                }
            }
            // In a general search, segments count only when no other mark is in range, so a node
            // or marker lying on a segment is not hidden by the segment.
            if ((vse && co == Vyber.nic) || jen == Vyber.usecka)
                for (int i = 0; i < curve.PocetUsecek; i++)
                    Zkus(Pata(i, p, out f), Vyber.usecka, i, ref min, ref co, ref index);
        }

        //vybere prvek; profil usecky a nastaveni sily prejdou do nastrojove listy
        void Oznac(PointF p, Vyber jen)
        {
            Najdi(p, jen, out vyber, out vybrany);
            if (vyber == Vyber.usecka)
            {
                // The selected segment's profile is copied, so editing the toolbar does not change
                // the segment until AplikujProfil runs.
                profil = new Profile(curve.profily[vybrany]);
                ZmenaProfilu = true;
            }
            if (vyber == Vyber.sila)
            {
                // The selected force is kept for dragging, and its settings are copied into the
                // template so the toolbar shows them.
                tazenaSila = curve.sily[vybrany];
                stavSily = new Sila(tazenaSila);
                ZmenaSil = true;
            }
        }
        #endregion

        #region Mys
        public void Click(Point click)
        {
            PointF p = click;
            float u, v;
            Model(p, out u, out v);
            // Cleared first, so only a force selected or placed by this Click can be dragged
            // afterwards.
            tazenaSila = null;
            // The two selecting modes get a fresh vyber from Oznac; the other modes drop the old
            // selection so that Delete and AplikujProfil ignore it.
            if (stav != Stav.pozice3Body && stav != Stav.Sily)
                vyber = Vyber.nic;
            switch (stav)
            {
                case Stav.pozice3Body:
                    Oznac(p, Vyber.nic);
                    break;
                case Stav.Usecky:
                    PridejUzel(u, v);
                    break;
                case Stav.KotaXYZ:
                    if (cekajiciKota == null)
                        VyberUzelKoty(p);
                    break;
                case Stav.KotaD:
                    Vyber co;
                    int i;
                    // A true-length dimension is stored at once, with no value prompt, between the
                    // ends of the clicked segment.
                    Najdi(p, Vyber.usecka, out co, out i);
                    if (co == Vyber.usecka)
                        curve.koty.Add(new Curve.Kota(i, i + 1, -1));
                    break;
                case Stav.Vazby:
                    int usecka;
                    float poloha;
                    if (NejblizsiMisto(p, out usecka, out poloha))
                        curve.vazby.Add(new Vazba(stavVazby, usecka, poloha, curve.Kolmice(usecka, rovina)));
                    break;
                case Stav.Sily:
                    Oznac(p, Vyber.sila);
                    // A click near an existing force selects it; otherwise a copy of the template
                    // is placed on the nearest segment and becomes the draggable force.
                    if (vyber == Vyber.nic && NejblizsiMisto(p, out usecka, out poloha))
                    {
                        tazenaSila = new Sila(stavSily);
                        tazenaSila.usecka = usecka;
                        tazenaSila.poloha = poloha;
                        tazenaSila.n = curve.Kolmice(usecka, rovina);
                        curve.sily.Add(tazenaSila);
                    }
                    break;
            }
            Paint();
        }

        //novy uzel na konec retezu; treti souradnice z posledniho uzlu
        void PridejUzel(float u, float v)
        {
            Vec3D uzel = new Vec3D(0, 0, 0);
            // The first node gets 0 in the hidden coordinate; every later node inherits that
            // coordinate from the previous node.
            if (curve.uzly.Count > 0)
            {
                Vec3D posledni = curve.uzly[curve.uzly.Count - 1];
                uzel = new Vec3D(posledni);
                if (status.Orto)
                {
                    // Orto keeps only the larger change; example: last node (0,0) and click (40,5)
                    // give |40| < |5| false, so v = 0 and the segment is horizontal.
                    if (Math.Abs(u - posledni[OsaU]) < Math.Abs(v - posledni[OsaV]))
                        u = posledni[OsaU];
                    else
                        v = posledni[OsaV];
                }
            }
            uzel[OsaU] = u;
            uzel[OsaV] = v;
            curve.uzly.Add(uzel);
            // Segment i runs from node i to node i+1, so a profile is added with every node after
            // the first.
            if (curve.uzly.Count > 1)
                curve.profily.Add(new Profile(profil));
            // Turns on the dashed line from the last node to the pointer.
            kresli = true;
        }

        //prvni a druhy uzel koty; kota meri podel osy roviny, ve ktere se uzly lisi vic
        void VyberUzelKoty(PointF p)
        {
            Vyber co;
            int uzel;
            Najdi(p, Vyber.uzel, out co, out uzel);
            if (co != Vyber.uzel)
                return;
            // Clicking the first node again keeps it as the start instead of making a zero-length
            // dimension.
            if (kotaUzel < 0 || kotaUzel == uzel)
            {
                kotaUzel = uzel;
                return;
            }
            Vec3D d = curve.uzly[uzel] - curve.uzly[kotaUzel];
            // Measures along the in-plane axis with the larger difference; example: d = (30, -40)
            // in XY picks the up axis, and a tie picks the right-hand axis.
            int osa = Math.Abs(d[OsaU]) >= Math.Abs(d[OsaV]) ? OsaU : OsaV;
            // The lower index comes first, which NastavKotu relies on when it moves the later node
            // and everything after it.
            cekajiciKota = new Curve.Kota(Math.Min(uzel, kotaUzel), Math.Max(uzel, kotaUzel), osa);
            kotaUzel = -1;
        }

        //posune pozdejsi uzel koty a vsechny za nim tak, aby kota mela danou hodnotu
        void NastavKotu(Curve.Kota kota, float hodnota)
        {
            // Keeps the sign of the current difference; example: d = -30 and a value of 50 give
            // posun = -50 - (-30) = -20, so the new difference is -50.
            float d = curve.uzly[kota.uzel2][kota.osa] - curve.uzly[kota.uzel1][kota.osa];
            float posun = (d < 0 ? -hodnota : hodnota) - d;
            for (int i = kota.uzel2; i < curve.uzly.Count; i++)
                curve.uzly[i][kota.osa] += posun;
        }

        public void MouseDown(Point click)
        {
            StartDock = false;
            // A drag starts only after Click has selected a node in pozice3Body, or has left a
            // load force that is not marked Kolma in Sily.
            tah = (stav == Stav.pozice3Body && vyber == Vyber.uzel)
                || (stav == Stav.Sily && tazenaSila != null && tazenaSila.typ == Sila.Typ.Zatizeni && !tazenaSila.Kolma);
        }

        public void MouseMove(Point click)
        {
            PointF p = click;
            if (!tah)
            {
                ukazatel = p;
                // Outside Usecky drawing, the pointer is only recorded, so the panel is not
                // redrawn on every move.
                if (stav == Stav.Usecky && kresli)
                    Paint();
                return;
            }
            float u, v;
            Model(p, out u, out v);
            if (stav == Stav.pozice3Body)
            {
                // Only the two in-plane coordinates follow the pointer, with grid snapping if Krok
                // is on.
                curve.uzly[vybrany][OsaU] = u;
                curve.uzly[vybrany][OsaV] = v;
            }
            else
            {
                Vec3D bod = curve.Bod(tazenaSila.usecka, tazenaSila.poloha);
                Vec3D smer = new Vec3D(0, 0, 0);
                // The new direction points from the force's application point to the pointer, with
                // 0 in the hidden axis.
                smer[OsaU] = u - bod[OsaU];
                smer[OsaV] = v - bod[OsaV];
                // A zero vector, for example when the pointer snaps onto the point itself, leaves
                // the old direction unchanged.
                if (smer.Norm() > 0)
                    tazenaSila.smer = smer;
            }
            Paint();
        }

        public void MouseUp(Point click)
        {
            // Tells the form that a dragged force changed, so it can reread the force settings.
            if (tah && stav == Stav.Sily)
                ZmenaSil = true;
            tah = false;
            StartDock = false;
        }
        #endregion

        #region Nastaveni
        //profil z nastrojove listy na vybranou usecku, jinak na vsechny
        public void AplikujProfil()
        {
            for (int i = 0; i < curve.PocetUsecek; i++)
                if (vyber != Vyber.usecka || i == vybrany)
                    curve.profily[i] = new Profile(profil);
            Paint();
        }

        public void SetStavVazby(Vazba.Typ typ)
        {
            stavVazby = typ;
        }

        //nastaveni sily; meni i vybranou silu
        public void SetStavSily(Sila.Typ typ)
        {
            // Each overload changes the template for new forces and also the selected force, if
            // there is one.
            stavSily.typ = typ;
            if (vyber == Vyber.sila)
                curve.sily[vybrany].typ = typ;
            Paint();
        }
        public void SetStavSily(float hodnota)
        {
            stavSily.Hodnota = hodnota;
            if (vyber == Vyber.sila)
                curve.sily[vybrany].Hodnota = hodnota;
            Paint();
        }
        public void SetStavSily(bool kolma)
        {
            stavSily.Kolma = kolma;
            if (vyber == Vyber.sila)
                curve.sily[vybrany].Kolma = kolma;
            Paint();
        }
        public Sila GetStavSil()
        {
            // Returns a copy, so the caller cannot change the template directly.
            return new Sila(stavSily);
        }
        #endregion

        #region Klavesy
        //zrusi rozpracovanou operaci
        void Zrus()
        {
            // Clears only half-done operations; the selection survives, and Escape clears that as
            // well.
            kresli = false;
            ukazatel = null;
            kotaUzel = -1;
            cekajiciKota = null;
            tah = false;
            tazenaSila = null;
        }

        public void Escape()
        {
            Zrus();
            vyber = Vyber.nic;
            Paint();
        }

        public void Delete()
        {
            switch (vyber)
            {
                case Vyber.uzel:
                    curve.OdeberUzel(vybrany);
                    break;
                case Vyber.usecka:
                    // Removing a segment's end node deletes that segment's profile, supports and
                    // forces, and joins its start node to the next segment.
                    curve.OdeberUzel(vybrany + 1);
                    break;
                case Vyber.vazba:
                    curve.vazby.RemoveAt(vybrany);
                    break;
                case Vyber.sila:
                    curve.sily.RemoveAt(vybrany);
                    break;
                case Vyber.kota:
                    curve.koty.RemoveAt(vybrany);
                    break;
            }
            // Indices shifted by the removal, so the selection is dropped rather than left
            // pointing at another element.
            Zrus();
            vyber = Vyber.nic;
            Paint();
        }
        #endregion

        #region Soubor
        public void Save(string cesta)
        {
            // Serializes the whole Curve graph with BinaryFormatter; every type it reaches must be
            // marked Serializable.
            using (FileStream soubor = File.Create(cesta))
                new BinaryFormatter().Serialize(soubor, curve);
        }

        public void Load(string cesta)
        {
            using (FileStream soubor = File.OpenRead(cesta))
                curve = (Curve)new BinaryFormatter().Deserialize(soubor);
            // The old selection, pending operations and toolbar templates refer to the previous
            // model, so all are reset.
            Zrus();
            vyber = Vyber.nic;
            profil = new Profile();
            stavSily = new Sila();
            // Both flags are raised so the form reloads the default profile and force settings
            // into the toolbar.
            ZmenaProfilu = true;
            ZmenaSil = true;
            Paint();
        }

        public Curve GetCurve()
        {
            // Returns the editor's own instance, not a copy, so the caller and the editor see each
            // other's changes.
            return curve;
        }
        #endregion

        #region Kresleni
        public void Paint()
        {
            // Drawing into the bitmap first and copying it in one call means the panel never shows
            // a half-drawn frame.
            using (Graphics gr = Graphics.FromImage(obraz))
            {
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gr.Clear(SystemColors.ControlLightLight);
                Kresli(gr);
            }
            // Copied at 1:1; the bitmap keeps the panel size given to the constructor.
            g.DrawImageUnscaled(obraz, 0, 0);
        }

        void Kresli(Graphics gr)
        {
            Font pismo = SystemFonts.DefaultFont;
            string[] osy = { "X", "Y", "Z" };
            //osy
            gr.DrawLine(Pens.Gray, 0, centerPoint.y, panel.x, centerPoint.y);
            gr.DrawLine(Pens.Gray, centerPoint.x, 0, centerPoint.x, panel.y);
            gr.DrawString(osy[OsaU], pismo, Brushes.Gray, panel.x - 20, centerPoint.y + 2);
            gr.DrawString(osy[OsaV], pismo, Brushes.Gray, centerPoint.x + 4, 34);

            //usecky s vyskou profilu
            for (int i = 0; i < curve.PocetUsecek; i++)
            {
                PointF a = Obr(curve.uzly[i]), b = Obr(curve.uzly[i + 1]);
                // The selected segment is red; the line is redrawn with width 2 in the same
                // colour.
                Pen pero = vyber == Vyber.usecka && vybrany == i ? Pens.Red : Pens.Black;
                gr.DrawLine(new Pen(pero.Color, 2), a, b);
                Profile pr = curve.profily[i];
                // Heights at the start (0) and end (1) of the segment let a tapering profile be
                // drawn as a trapezoid, half the height on each side.
                float h1 = Vyska(pr, 0), h2 = Vyska(pr, 1);
                if (pr.tvar.HasValue && h1 > 0)
                {
                    PointF k = SmerObr(curve.Kolmice(i, rovina));
                    PointF[] obrys = { Posun(a, k, h1 / 2), Posun(b, k, h2 / 2), Posun(b, k, -h2 / 2), Posun(a, k, -h1 / 2) };
                    gr.DrawPolygon(new Pen(pero.Color, 1), obrys);
                }
            }

            //uzly
            for (int i = 0; i < curve.uzly.Count; i++)
            {
                PointF p = Obr(curve.uzly[i]);
                // A node picked as the first end of a dimension is also marked red.
                bool oznacen = (vyber == Vyber.uzel && vybrany == i) || kotaUzel == i;
                gr.FillRectangle(oznacen ? Brushes.Red : Brushes.Black, p.X - 3, p.Y - 3, 6, 6);
            }

            for (int i = 0; i < curve.vazby.Count; i++)
                KresliVazbu(gr, curve.vazby[i], vyber == Vyber.vazba && vybrany == i ? Pens.Red : Pens.Blue);
            for (int i = 0; i < curve.sily.Count; i++)
                KresliSilu(gr, pismo, curve.sily[i], vyber == Vyber.sila && vybrany == i ? Pens.Red : Pens.DarkGreen);
            for (int i = 0; i < curve.koty.Count; i++)
                KresliKotu(gr, pismo, curve.koty[i], vyber == Vyber.kota && vybrany == i ? Pens.Red : Pens.DimGray);
            // The pending dimension is drawn red until the form confirms its value.
            if (cekajiciKota != null)
                KresliKotu(gr, pismo, cekajiciKota, Pens.Red);

            //cara za ukazatelem
            if (stav == Stav.Usecky && kresli && ukazatel.HasValue && curve.uzly.Count > 0)
            {
                Pen pero = new Pen(Color.Gray);
                pero.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                gr.DrawLine(pero, Obr(curve.uzly[curve.uzly.Count - 1]), ukazatel.Value);
            }
        }

        //vyska profilu v rovine kolmice n: kruh prumer, ctverec strana, obdelnik b
        static float Vyska(Profile pr, float f)
        {
            float a, b;
            pr.Rozmery(f, out a, out b);
            // A circle reports 2a, a rectangle b, and any other shape a.
            return pr.tvar == Profile.Tvar.kruh ? 2 * a : (pr.tvar == Profile.Tvar.obdelnik ? b : a);
        }

        //cara se hrotem sipky v bode k
        internal static void Sipka(Graphics gr, Pen pero, PointF od, PointF k)
        {
            gr.DrawLine(pero, od, k);
            // A zero-length arrow is drawn without a head, because the direction cannot be
            // normalised.
            float dx = k.X - od.X, dy = k.Y - od.Y, d = (float)Math.Sqrt(dx * dx + dy * dy);
            if (d <= 0)
                return;
            dx /= d;
            dy /= d;
            // The head lines start 7 px back from the tip and 4 px to each side of the shaft.
            gr.DrawLine(pero, k, new PointF(k.X - 7 * dx - 4 * dy, k.Y - 7 * dy + 4 * dx));
            gr.DrawLine(pero, k, new PointF(k.X - 7 * dx + 4 * dy, k.Y - 7 * dy - 4 * dx));
        }

        //znacka vazby na strane -n: trojuhelnik a pod nim podle typu
        void KresliVazbu(Graphics gr, Vazba v, Pen pero)
        {
            PointF p = Obr(curve.Bod(v.usecka, v.poloha)), n = SmerObr(v.n), t = new PointF(-n.Y, n.X);
            // Local screen coordinates: dt along t, which is perpendicular to n, and dn along n;
            // negative dn lies on the side away from the stored normal.
            Func<float, float, PointF> bod = (dt, dn) => new PointF(p.X + dt * t.X + dn * n.X, p.Y + dt * t.Y + dn * n.Y);
            if (v.typ == Vazba.Typ.Vetknuti)
            {
                // The fixed support is a thick bar through the point, 12 px each way along n, with
                // hatching on the -t side.
                gr.DrawLine(new Pen(pero.Color, 3), bod(0, 12), bod(0, -12));
                for (int i = -12; i < 12; i += 6)
                    gr.DrawLine(pero, bod(0, i), bod(-6, i - 6));
                return;
            }
            // The other types share a triangle with its apex at the point and a 16 px base 14 px
            // toward -n.
            gr.DrawPolygon(pero, new[] { p, bod(-8, -14), bod(8, -14) });
            switch (v.typ)
            {
                case Vazba.Typ.Podpora:
                    gr.DrawEllipse(pero, bod(0, -18).X - 4, bod(0, -18).Y - 4, 8, 8);
                    break;
                case Vazba.Typ.Rotacni:
                    gr.DrawLine(pero, bod(-12, -14), bod(12, -14));
                    for (int i = -12; i < 12; i += 6)
                        gr.DrawLine(pero, bod(i, -14), bod(i - 5, -19));
                    break;
                case Vazba.Typ.Posuvna:
                    gr.DrawLine(pero, bod(-12, -17), bod(12, -17));
                    gr.DrawLine(pero, bod(-12, -20), bod(12, -20));
                    break;
                default:
                    gr.DrawEllipse(pero, bod(-4, -18).X - 3, bod(-4, -18).Y - 3, 6, 6);
                    gr.DrawEllipse(pero, bod(4, -18).X - 3, bod(4, -18).Y - 3, 6, 6);
                    break;
            }
        }

        //sila sipkou do bodu, moment obloukem, kroutici moment dvojitou sipkou podel t
        void KresliSilu(Graphics gr, Font pismo, Sila s, Pen pero)
        {
            PointF p = Obr(curve.Bod(s.usecka, s.poloha)), d = SmerSily(s);
            Brush stetec = new SolidBrush(pero.Color);
            Pen silne = new Pen(pero.Color, 2);
            PointF popis = ZnackaSily(s);
            switch (s.typ)
            {
                case Sila.Typ.Zatizeni:
                    // A load arrow is 40 px long and ends at the application point; its label sits
                    // 10 px beyond the tail.
                    Sipka(gr, silne, Posun(p, d, -40), p);
                    popis = Posun(p, d, -50);
                    gr.DrawString("F = " + s.Hodnota + " N", pismo, stetec, popis.X - 20, popis.Y - 12);
                    break;
                case Sila.Typ.Moment:
                    // The moment arc starts at 200° and sweeps 280°, leaving a gap for the small
                    // arrow head.
                    gr.DrawArc(silne, p.X - 16, p.Y - 16, 32, 32, 200, 280);
                    Sipka(gr, silne, new PointF(p.X - 14, p.Y + 10), new PointF(p.X - 15, p.Y + 6));
                    gr.DrawString("Mo = " + s.Hodnota + " Nm", pismo, stetec, p.X + 18, p.Y - 30);
                    break;
                default:
                    // The remaining types draw two arrows of 30 and 22 px along the direction,
                    // which gives a double head.
                    Sipka(gr, silne, p, Posun(p, d, 30));
                    Sipka(gr, silne, p, Posun(p, d, 22));
                    gr.DrawString("Mk = " + s.Hodnota + " Nm", pismo, stetec, popis.X + 10, popis.Y - 12);
                    break;
            }
        }

        void KresliKotu(Graphics gr, Font pismo, Curve.Kota kota, Pen pero)
        {
            PointF a, b;
            KotaCara(kota, out a, out b);
            gr.DrawLine(pero, Obr(curve.uzly[kota.uzel1]), a);
            gr.DrawLine(pero, Obr(curve.uzly[kota.uzel2]), b);
            Sipka(gr, pero, new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2), a);
            Sipka(gr, pero, new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2), b);
            // The label shows the measured model value (up to two decimals), not HodnotaKoty.
            gr.DrawString(HodnotaKotyZ(kota).ToString("0.##"), pismo, new SolidBrush(pero.Color), (a.X + b.X) / 2 + 2, (a.Y + b.Y) / 2 - 14);
        }
        #endregion
    }
}
