using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ClassLibraryStatika
{
    /// <summary>
    /// Pohled na soucast v panelu 3D: osy, telo kazde usecky z jejiho profilu, vazby a sily,
    /// promitnute bazi, meritko jako editor, pocatek ve stredu panelu
    /// </summary>
    public class Graf3D
    {
        //pocet bodu kruhu (delitelny 4: ctvrtinove body spojuji konce tela)
        const int BodyKruhu = 24;

        Vec2D panel;
        Baze baze;
        Graphics g;
        Curve curve;
        bool soucastJe2D;
        //pixely na mm
        float meritko;

        public Graf3D(Vec2D panel, Vec2D modelSize, Baze baze, Graphics g, Curve curve, bool soucastJe2D)
        {
            this.panel = panel;
            this.baze = baze;
            this.g = g;
            this.curve = curve;
            this.soucastJe2D = soucastJe2D;
            meritko = panel.x / modelSize.x;
        }

        public void Paint()
        {
            g.Clear(SystemColors.InactiveCaption);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            KresliOsy();
            for (int u = 0; u < curve.PocetUsecek; u++)
                KresliTelo(u);
            foreach (Vazba v in curve.vazby)
                KresliVazbu(v);
            foreach (Sila s in curve.sily)
                KresliSilu(s);
        }

        //bod modelu -> bod panelu
        internal PointF Obraz(Vec3D p)
        {
            Vec2D q = baze.Promitni(p);
            return new PointF(panel.x / 2 + q.x * meritko, panel.y / 2 - q.y * meritko);
        }

        //mistni ramec usecky; n0 z vazby nebo sily, chybi-li (nebo je podel usecky): smer otoceny o +90 st. v XY
        void Ramec(int u, Vec3D n0, out Vec3D t, out Vec3D n, out Vec3D b)
        {
            Vec3D d = (curve.uzly[u + 1] - curve.uzly[u]).Unit();
            if (n0 == null || d.Cross(n0).Norm() < 1e-3f * n0.Norm())
                n0 = curve.Kolmice(u, 3);
            curve.Ramec(u, n0, out t, out n, out b);
        }

        //prurez usecky u v miste f (0 zacatek, 1 konec) v bodech panelu; null = bez tvaru nebo rozmeru
        internal PointF[] Prurez(int u, float f)
        {
            Profile p = curve.profily[u];
            if (!p.Uplny())
                return null;
            float a, b;
            p.Rozmery(f, out a, out b);
            Vec3D t, en, be;
            Ramec(u, curve.vazby.Find(v => v.usecka == u)?.n, out t, out en, out be);
            Vec3D s = curve.Bod(u, f);
            if (p.tvar == Profile.Tvar.kruh)
            {
                PointF[] kruh = new PointF[BodyKruhu];
                for (int i = 0; i < BodyKruhu; i++)
                {
                    double fi = 2 * Math.PI * i / BodyKruhu;
                    kruh[i] = Obraz(s + a * ((float)Math.Cos(fi) * en + (float)Math.Sin(fi) * be));
                }
                return kruh;
            }
            //ctverec: strana a v obou smerech; obdelnik: a podel b, b podel n
            if (p.tvar == Profile.Tvar.ctverec)
                b = a;
            Vec3D sa = (a / 2) * be, sb = (b / 2) * en;
            return new[] { Obraz(s + sa + sb), Obraz(s - sa + sb), Obraz(s - sa - sb), Obraz(s + sa - sb) };
        }

        void KresliTelo(int u)
        {
            PointF[] zacatek = Prurez(u, 0), konec = Prurez(u, 1);
            if (zacatek == null)
            {
                g.DrawLine(Pens.Black, Obraz(curve.uzly[u]), Obraz(curve.uzly[u + 1]));
                return;
            }
            g.DrawPolygon(Pens.Black, zacatek);
            g.DrawPolygon(Pens.Black, konec);
            int krok = zacatek.Length / 4;
            for (int i = 0; i < zacatek.Length; i += krok)
                g.DrawLine(Pens.Black, zacatek[i], konec[i]);
        }

        void KresliOsy()
        {
            string[] jmena = { "X", "Y", "Z" };
            PointF c = Obraz(new Vec3D(0, 0, 0));
            for (int i = 0; i < (soucastJe2D ? 2 : 3); i++)
            {
                Vec3D e = new Vec3D(0, 0, 0);
                e[i] = 1;
                PointF q = Obraz(e);
                float dx = q.X - c.X, dy = q.Y - c.Y, d = (float)Math.Sqrt(dx * dx + dy * dy);
                //osa kolma k obrazovce se nekresli
                if (d < 1e-3f * meritko)
                    continue;
                dx /= d;
                dy /= d;
                float l = panel.x + panel.y;
                g.DrawLine(Pens.DimGray, c.X - l * dx, c.Y - l * dy, c.X + l * dx, c.Y + l * dy);
                //popis u okraje panelu
                float k = Math.Min((panel.x / 2 - 15) / Math.Abs(dx), (panel.y / 2 - 15) / Math.Abs(dy));
                g.DrawString(jmena[i], SystemFonts.DefaultFont, Brushes.DimGray, c.X + k * dx - 5, c.Y + k * dy - 7);
            }
        }

        //trojuhelnik pod bodem (proti n); Rotacni s kloubem, Posuvna s carou; vetknuti: ctverec kolmo k usecce
        void KresliVazbu(Vazba v)
        {
            Vec3D t, n, b;
            Ramec(v.usecka, v.n, out t, out n, out b);
            Vec3D p = curve.Bod(v.usecka, v.poloha);
            float k = 1 / meritko;
            Pen pero = Pens.Blue;
            if (v.typ == Vazba.Typ.Vetknuti)
            {
                Vec3D sn = 10 * k * n, sb = 10 * k * b;
                g.DrawPolygon(pero, new[] { Obraz(p + sn + sb), Obraz(p - sn + sb), Obraz(p - sn - sb), Obraz(p + sn - sb) });
                return;
            }
            Vec3D z = p - 12 * k * n;
            g.DrawPolygon(pero, new[] { Obraz(p), Obraz(z + 7 * k * t), Obraz(z - 7 * k * t) });
            if (v.typ == Vazba.Typ.Rotacni || v.typ == Vazba.Typ.PosuvnaRotacni)
            {
                PointF c = Obraz(p);
                g.DrawEllipse(pero, c.X - 3, c.Y - 3, 6, 6);
            }
            if (v.typ == Vazba.Typ.Posuvna || v.typ == Vazba.Typ.PosuvnaRotacni)
                g.DrawLine(pero, Obraz(z - 3 * k * n + 9 * k * t), Obraz(z - 3 * k * n - 9 * k * t));
        }

        //sila: sipka koncici v bode; moment: 3/4 kruhu se sipkou kolem vektoru momentu
        void KresliSilu(Sila s)
        {
            Vec3D t, n, b;
            Ramec(s.usecka, s.n, out t, out n, out b);
            Vec3D p = curve.Bod(s.usecka, s.poloha);
            Vec3D v = s.Vektor(t, n, b).Unit();
            float k = 1 / meritko;
            Pen pero = Pens.Red;
            if (s.typ == Sila.Typ.Zatizeni)
            {
                Graf2D.Sipka(g, pero, Obraz(p - 40 * k * v), Obraz(p));
                return;
            }
            Vec3D e1 = s.typ == Sila.Typ.Moment ? t : n, e2 = v.Cross(e1);
            PointF[] oblouk = new PointF[19];
            for (int i = 0; i < oblouk.Length; i++)
            {
                double fi = Math.PI * i / 12;
                oblouk[i] = Obraz(p + 12 * k * ((float)Math.Cos(fi) * e1 + (float)Math.Sin(fi) * e2));
            }
            g.DrawLines(pero, oblouk);
            Graf2D.Sipka(g, pero, oblouk[17], oblouk[18]);
        }
    }
}
