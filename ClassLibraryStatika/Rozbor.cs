/*
 * Solves the static equilibrium of a part made of segments, then computes internal forces and
 * stresses along it and draws them. The constructor picks the equation directions from the 2D/3D
 * mode and the plane. It then calls Sestav, which gathers the loads and one unit reaction per
 * support unknown into A X = b and solves it only when the system is square and non-singular. With
 * a solution, callers run VytvorDeleni, SpoctiPrubehy, NastavMeritka and Paint in that order. Each
 * step uses the points, rows or scales the previous one filled in, and all share the curve,
 * graphics and panel size given at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Rozbor soucasti: rovnice rovnovahy a vazbove reakce, prubehy vnitrnich sil a napeti podel soucasti
    /// </summary>
    public class Rozbor
    {
        //sila [N] a moment [N.m] pusobici v bode soucasti (zatizeni nebo jednotkova reakce)
        class Pusobeni
        {
            /// <summary>
            /// s is the distance along the part from Curve.Vzdalenost; it decides whether an action
            /// lies before a point. r is the place in mm, and F and M are the force and moment
            /// vectors.
            /// </summary>
            internal float s;
            internal Vec3D r;
            internal Vec3D F;
            internal Vec3D M;
        }

        //bod deleni: misto na soucasti a zda jsou v nem zapocteny sily pusobici presne v nem
        internal struct Bod
        {
            internal int usecka;
            internal float poloha;
            internal float s;
            /// <summary>
            /// vcetne false marks the point just before an action at this distance; true also
            /// counts actions lying exactly at it.
            /// </summary>
            internal bool vcetne;
        }

        /// <summary>
        /// Each segment is cut into 20 equal parts (21 positions). Each graph row gets a 300 px
        /// band, and its largest absolute value is drawn 120 px from the band's middle line.
        /// </summary>
        const int Kroku = 20;
        const int VyskaGrafu = 300;
        const float VyskaPrubehu = 120;

        /// <summary>
        /// Name order matches the prubehy rows: first the N internal forces, then the N stresses.
        /// </summary>
        static readonly string[] Nazvy2D = { "N [N]", "T [N]", "Mo [Nm]", "σN [MPa]", "τ [MPa]", "σo [MPa]" };
        static readonly string[] Nazvy3D = { "N [N]", "Ty [N]", "Tz [N]", "Mk [Nm]", "Moy [Nm]", "Moz [Nm]",
            "σN [MPa]", "τy [MPa]", "τz [MPa]", "τk [MPa]", "σoy [MPa]", "σoz [MPa]" };

        Vec2D panel;
        Vec2D modelSize;
        Graphics g;
        Curve curve;
        bool je2D;
        int Ngrafu;
        //pocet rovnic (3 ve 2D, 6 ve 3D), z toho silovych nSil; osy roviny osaU (doprava) a osaV (nahoru)
        int N;
        int nSil;
        int osaU;
        int osaV;
        int rovina;
        //smery rovnic: sila podel osy, pak moment kolem osy
        Vec3D[] rovnice;

        /// <summary>
        /// The order of nezname is the column order of A and the order of the solved magnitudes in
        /// X.
        /// </summary>
        List<Pusobeni> zatizeni = new List<Pusobeni>();
        List<Pusobeni> nezname = new List<Pusobeni>();
        /// <summary>
        /// A[i, k] is the share of unit reaction k in equation i, and b[i] is minus the share of
        /// all loads.
        /// </summary>
        double[,] A;
        double[] b;
        //reseni, null = staticky neurcite
        double[] X;

        internal List<Bod> body;
        //prubehy[radek][bod], NaN = prazdne
        internal float[][] prubehy;
        /// <summary>
        /// mx is pixels per mm along the part, x0 is the screen x of s = 0, and my holds one
        /// vertical scale per row.
        /// </summary>
        float mx;
        float x0;
        float[] my;

        public Rozbor(Vec2D panel, Vec2D modelSize, Graphics g, Curve curve, bool soucastJe2D, int rovina, int Ngrafu)
        {
            this.panel = panel;
            this.modelSize = modelSize;
            this.g = g;
            this.curve = curve;
            je2D = soucastJe2D;
            this.Ngrafu = Ngrafu;
            this.rovina = rovina;
            // rovina 1 gives axes y, z, rovina 2 gives x, z and rovina 3 gives x, y. For example,
            // rovina 3 gives U = x and V = y, so the moment equation is about x × y = z.
            osaU = rovina == 1 ? 1 : 0;
            osaV = rovina == 3 ? 1 : 2;
            if (je2D)
            {
                N = 3;
                nSil = 2;
                rovnice = new[] { Osa(osaU), Osa(osaV), Osa(osaU).Cross(Osa(osaV)) };
            }
            else
            {
                N = 6;
                nSil = 3;
                // In 3D there are forces along x, y, z, then moments about x, y, z; Podil tells
                // them apart only by comparing the index with nSil.
                rovnice = new[] { Osa(0), Osa(1), Osa(2), Osa(0), Osa(1), Osa(2) };
            }
            // Solving in the constructor makes StatickyUrcite valid right after construction.
            Sestav();
        }

        static Vec3D Osa(int i)
        {
            Vec3D e = new Vec3D(0, 0, 0);
            e[i] = 1;
            return e;
        }

        Pusobeni NovePusobeni(int usecka, float poloha, Vec3D F, Vec3D M)
        {
            return new Pusobeni { s = curve.Vzdalenost(usecka, poloha), r = curve.Bod(usecka, poloha), F = F, M = M };
        }

        //podil pusobeni v rovnici i: sila podel osy, nebo moment k pocatku kolem osy (rameno mm / 1000)
        double Podil(int i, Pusobeni p)
        {
            if (i < nSil)
                return rovnice[i].Dot(p.F);
            // Example: 100 N along -y at r = (500, 0, 0) mm gives r × F = (0, 0, -50000), times
            // 0.001 = -50 N·m about z.
            return rovnice[i].Dot(p.M + 0.001f * p.r.Cross(p.F));
        }

        //sestavi A, b a vyresi A X = b Gaussovou eliminaci s vyberem hlavniho prvku
        void Sestav()
        {
            // With no segments, A, b and X stay null.
            if (curve.PocetUsecek == 0)
                return;
            Vec3D nula = new Vec3D(0, 0, 0), t, n, bb;
            foreach (Sila s in curve.sily)
            {
                curve.Ramec(s.usecka, s.n, out t, out n, out bb);
                Vec3D v = s.Vektor(t, n, bb);
                // Only Zatizeni is a force; Moment and Kroutici go into M, with the vector built
                // in the segment's local frame t, n, bb.
                bool sila = s.typ == Sila.Typ.Zatizeni;
                zatizeni.Add(NovePusobeni(s.usecka, s.poloha, sila ? v : nula, sila ? nula : v));
            }
            foreach (Vazba v in curve.vazby)
            {
                curve.Ramec(v.usecka, v.n, out t, out n, out bb);
                Vec3D[] smery = { t, n, bb };
                // Each index from Vazba.Nezname is one unknown of unit size: 0 to 2 is a force
                // along t, n, b, and 3 to 5 is a moment about them.
                foreach (int i in v.Nezname(je2D))
                    nezname.Add(NovePusobeni(v.usecka, v.poloha, i < 3 ? smery[i] : nula, i < 3 ? nula : smery[i - 3]));
            }
            A = new double[N, nezname.Count];
            b = new double[N];
            // max is the largest |A| entry; it makes the singularity test relative to the size of
            // the system.
            double max = 0;
            for (int i = 0; i < N; i++)
            {
                for (int k = 0; k < nezname.Count; k++)
                {
                    A[i, k] = Podil(i, nezname[k]);
                    max = Math.Max(max, Math.Abs(A[i, k]));
                }
                foreach (Pusobeni p in zatizeni)
                    b[i] -= Podil(i, p);
            }
            // Only a square system is solved. For a 2D beam, a Rotacni support (2 unknowns) plus a
            // Podpora (1) gives 3 = N; a further support gives 4, so X stays null.
            if (nezname.Count != N)
                return;

            // The augmented copy is eliminated in place, so A and b stay intact for VazboveReakce.
            double[,] m = new double[N, N + 1];
            for (int i = 0; i < N; i++)
            {
                for (int k = 0; k < N; k++)
                    m[i, k] = A[i, k];
                m[i, N] = b[i];
            }
            for (int c = 0; c < N; c++)
            {
                // Partial pivoting picks the row with the largest |value| in column c at or below
                // the diagonal.
                int p = c;
                for (int r = c + 1; r < N; r++)
                    if (Math.Abs(m[r, c]) > Math.Abs(m[p, c]))
                        p = r;
                //nulovy hlavni prvek (vzhledem k velikosti A): soustava je singularni
                if (Math.Abs(m[p, c]) <= 1e-6 * max)
                    return;
                // The whole row is swapped, right-hand side included, so the equations keep their
                // meaning.
                for (int k = 0; k <= N; k++)
                {
                    double z = m[c, k];
                    m[c, k] = m[p, k];
                    m[p, k] = z;
                }
                for (int r = c + 1; r < N; r++)
                {
                    double f = m[r, c] / m[c, c];
                    for (int k = c; k <= N; k++)
                        m[r, k] -= f * m[c, k];
                }
            }
            // Back substitution runs from the last row up; every diagonal entry passed the pivot
            // test, so none is zero.
            X = new double[N];
            for (int i = N - 1; i >= 0; i--)
            {
                double z = m[i, N];
                for (int k = i + 1; k < N; k++)
                    z -= m[i, k] * X[k];
                X[i] = z / m[i, i];
            }
        }

        public bool StatickyUrcite()
        {
            return X != null;
        }

        //sloupce 0..N-1 = A, N = X, N + 1 = b
        public float[,] VazboveReakce()
        {
            // Reads X and N columns of A, so it needs StatickyUrcite to be true.
            float[,] v = new float[N, N + 2];
            for (int i = 0; i < N; i++)
            {
                for (int k = 0; k < N; k++)
                    v[i, k] = (float)A[i, k];
                v[i, N] = (float)X[i];
                v[i, N + 1] = (float)b[i];
            }
            return v;
        }

        //body podel soucasti: uzly, vazby, sily a Kroku dilu na usecku; v miste pusobeni bod pred a za
        public void VytvorDeleni()
        {
            body = new List<Bod>();
            // mista holds the distances of every support and load; a point at one of them is split
            // into before and after.
            List<float> mista = new List<float>();
            foreach (Vazba v in curve.vazby)
                mista.Add(curve.Vzdalenost(v.usecka, v.poloha));
            foreach (Sila s in curve.sily)
                mista.Add(curve.Vzdalenost(s.usecka, s.poloha));
            int posledni = curve.PocetUsecek - 1;
            for (int u = 0; u <= posledni; u++)
            {
                List<float> polohy = new List<float>();
                // The 21 even positions plus every support and load position on this segment are
                // sorted, so points follow the segment in order.
                for (int j = 0; j <= Kroku; j++)
                    polohy.Add((float)j / Kroku);
                foreach (Vazba v in curve.vazby)
                    if (v.usecka == u)
                        polohy.Add(v.poloha);
                foreach (Sila s in curve.sily)
                    if (s.usecka == u)
                        polohy.Add(s.poloha);
                polohy.Sort();
                // sPred restarts for each segment, so a node is listed again at the start of the
                // next segment with that segment's frame. Equal distances within a segment are
                // kept once.
                float sPred = float.NaN;
                foreach (float f in polohy)
                {
                    float s = curve.Vzdalenost(u, f);
                    if (s == sPred)
                        continue;
                    sPred = s;
                    bool pusobi = mista.Contains(s);
                    //v uzlu: bod pred na konci usecky, bod za na zacatku dalsi
                    if (pusobi && !(f == 0 && u > 0))
                        body.Add(new Bod { usecka = u, poloha = f, s = s, vcetne = false });
                    // If an action sits at an inner node, segment u gets only the before point at
                    // f = 1 and the next segment only the after point at f = 0, so the jump spans
                    // the node.
                    if (!(pusobi && f == 1 && u < posledni))
                        body.Add(new Bod { usecka = u, poloha = f, s = s, vcetne = true });
                }
            }
        }

        //vnitrni sily = minus soucet zatizeni a reakci pred bodem, v mistnim ramci usecky bodu; napeti z prurezu
        public void SpoctiPrubehy()
        {
            // Reactions are the unit unknowns scaled by the solved magnitudes, so X must be set.
            List<Pusobeni> vse = new List<Pusobeni>(zatizeni);
            for (int k = 0; k < N; k++)
            {
                float x = (float)X[k];
                Pusobeni p = nezname[k];
                vse.Add(new Pusobeni { s = p.s, r = p.r, F = x * p.F, M = x * p.M });
            }
            // Rows 0 to N-1 hold internal forces and rows N to 2N-1 hold stresses, one column per
            // point.
            prubehy = new float[2 * N][];
            for (int i = 0; i < 2 * N; i++)
                prubehy[i] = new float[body.Count];

            for (int j = 0; j < body.Count; j++)
            {
                Bod bod = body[j];
                Vec3D bodR = curve.Bod(bod.usecka, bod.poloha);
                Vec3D F = new Vec3D(0, 0, 0), M = new Vec3D(0, 0, 0);
                float velF = 0, velM = 0;
                foreach (Pusobeni p in vse)
                {
                    // Actions past the point, or exactly at it when the point is a before point,
                    // are left out; this gives the step at each load.
                    if (p.s > bod.s || (p.s == bod.s && !bod.vcetne))
                        continue;
                    // The moment is taken about this point, with the arm converted from mm to m.
                    Vec3D rameno = 0.001f * (p.r - bodR);
                    F = F + p.F;
                    M = M + p.M + rameno.Cross(p.F);
                    velF += p.F.Norm();
                    // velF and velM sum the magnitudes for the noise threshold. With reactions of
                    // 50 N and 50 N and a load of 100 N, velF = 200, so |v| ≤ 0.002 N becomes 0.
                    velM += p.M.Norm() + rameno.Norm() * p.F.Norm();
                }
                Vec3D t, n, bb;
                // The frame is that of the point's segment, with the normal that Curve.Kolmice
                // gives for the plane.
                curve.Ramec(bod.usecka, curve.Kolmice(bod.usecka, rovina), out t, out n, out bb);
                Vec3D[] smery = je2D ? new[] { t, n, bb } : new[] { t, n, bb, t, n, bb };
                float[] sily = new float[N];
                for (int i = 0; i < N; i++)
                {
                    bool sila = i < nSil;
                    // The internal force is minus the sum of everything before the point,
                    // projected on the local axes.
                    float v = -smery[i].Dot(sila ? F : M);
                    //zaokrouhlovaci sum vzhledem k velikosti secteneho zatizeni
                    sily[i] = Math.Abs(v) <= 1e-5f * (sila ? velF : velM) ? 0 : v;
                    prubehy[i][j] = sily[i];
                }

                float plocha = float.NaN, Wb = float.NaN, Wn = float.NaN, Wk = float.NaN;
                Profile pr = curve.profily[bod.usecka];
                // An incomplete profile leaves the section values NaN, so the stress rows are NaN
                // and are drawn as gaps.
                if (pr.Uplny())
                    pr.Prurez(bod.poloha, out plocha, out Wb, out Wn, out Wk);
                // N / mm² is MPa; moments go from N·m to N·mm (×1000) over W in mm³. Example: 25
                // N·m on a circle with r = 10 gives Wb = π·1000/4 ≈ 785.4 and 25000 / 785.4 ≈
                // 31.83 MPa. In 3D, Mk uses Wk, the moment about n uses Wn and the moment about b
                // uses Wb.
                float[] napeti = je2D
                    ? new[] { sily[0] / plocha, sily[1] / plocha, sily[2] * 1000 / Wb }
                    : new[] { sily[0] / plocha, sily[1] / plocha, sily[2] / plocha, sily[3] * 1000 / Wk, sily[4] * 1000 / Wn, sily[5] * 1000 / Wb };
                for (int i = 0; i < N; i++)
                    prubehy[N + i][j] = napeti[i];
            }
        }

        //vodorovne jako editor (s = 0 pod prvnim uzlem), svisle kazdy radek do VyskaPrubehu
        public void NastavMeritka()
        {
            mx = panel.x / modelSize.x;
            // The first node's U coordinate is scaled out from the panel centre, so s = 0 is drawn
            // at its x.
            x0 = panel.x / 2 + curve.uzly[0][osaU] * mx;
            my = new float[prubehy.Length];
            for (int k = 0; k < prubehy.Length; k++)
            {
                float max = 0;
                foreach (float v in prubehy[k])
                    if (!float.IsNaN(v))
                        max = Math.Max(max, Math.Abs(v));
                // Example: a maximum of 25 gives 120 / 25 = 4.8 px per unit; a row that is all
                // zero or NaN gets 0 and draws flat.
                my[k] = max > 0 ? VyskaPrubehu / max : 0;
            }
        }

        public void Paint()
        {
            g.Clear(SystemColors.ButtonHighlight);
            // Nothing is drawn until NastavMeritka has set the scales.
            if (my == null)
                return;
            string[] nazvy = je2D ? Nazvy2D : Nazvy3D;
            Font pismo = SystemFonts.DefaultFont;
            // The axis ends at the distance of the last point.
            float konec = x0 + body[body.Count - 1].s * mx;
            for (int k = 0; k < Math.Min(Ngrafu, prubehy.Length); k++)
            {
                float y0 = VyskaGrafu * k + VyskaGrafu / 2;
                g.DrawString(nazvy[k], pismo, Brushes.Black, 5, VyskaGrafu * k + 5);
                g.DrawLine(Pens.Black, x0, y0, konec, y0);
                List<PointF> cara = new List<PointF>();
                int iMax = -1, iMin = -1;
                // The loop runs one step past the last point; that extra NaN draws the final piece
                // of line.
                for (int j = 0; j <= body.Count; j++)
                {
                    float v = j < body.Count ? prubehy[k][j] : float.NaN;
                    if (float.IsNaN(v))
                    {
                        // NaN splits the curve into pieces, and a piece with a single point is not
                        // drawn.
                        if (cara.Count > 1)
                            g.DrawLines(Pens.Blue, cara.ToArray());
                        cara.Clear();
                        continue;
                    }
                    cara.Add(new PointF(x0 + body[j].s * mx, y0 - v * my[k]));
                    // Max and min are tracked only over non-NaN values.
                    if (iMax < 0 || v > prubehy[k][iMax])
                        iMax = j;
                    if (iMin < 0 || v < prubehy[k][iMin])
                        iMin = j;
                }
                // A row that is all NaN gets no labels.
                if (iMax < 0)
                    continue;
                // The maximum is labelled 15 px above its point and the minimum 2 px below, the
                // minimum only when it differs.
                Popis(prubehy[k][iMax], body[iMax].s, y0 - prubehy[k][iMax] * my[k] - 15, pismo);
                if (prubehy[k][iMin] != prubehy[k][iMax])
                    Popis(prubehy[k][iMin], body[iMin].s, y0 - prubehy[k][iMin] * my[k] + 2, pismo);
            }
        }

        //hodnota vedle bodu prubehu, uvnitr panelu
        void Popis(float v, float s, float y, Font pismo)
        {
            // x is kept between 0 and 60 px short of the right edge; "0.##" shows up to two
            // decimals.
            float x = Math.Max(0, Math.Min(x0 + s * mx + 3, panel.x - 60));
            g.DrawString(v.ToString("0.##"), pismo, Brushes.DarkRed, x, y);
        }
    }
}
