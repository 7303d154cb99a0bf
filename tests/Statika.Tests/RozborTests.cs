/*
 * Builds Curve models in code and runs Rozbor on them, with no form involved. Most tests start
 * from a 1000 mm beam along x with one constant circular section. The tests check the equilibrium
 * matrix, static determinacy, internal-force and stress courses, and drawing onto a bitmap. The
 * tests call StatickyUrcite first, then VazboveReakce, or VytvorDeleni followed by SpoctiPrubehy.
 * NastavMeritka comes before Paint.
 */
using System;
using System.Drawing;
using System.Linq;
using ClassLibraryStatika;
using Xunit;

namespace Statika.Tests
{
    /// <summary>
    /// Pravidla rozboru: rovnice a reakce, urcitost, prubehy vnitrnich sil a napeti, kresleni
    /// </summary>
    public class RozborTests
    {
        /// <summary>
        /// This normal is shared by every support and force added by the helpers below.
        /// </summary>
        static readonly Vec3D N0 = new Vec3D(0, 1, 0);

        //nosnik (-500,0,0) -> (500,0,0), kruh r = 10 konstantni
        static Curve Nosnik()
        {
            Curve c = new Curve();
            c.uzly.Add(new Vec3D(-500, 0, 0));
            c.uzly.Add(new Vec3D(500, 0, 0));
            c.profily.Add(new Profile { tvar = Profile.Tvar.kruh, a1 = 10, Rovnost = true, NeurcitaRovnost = false });
            return c;
        }

        //prosty nosnik 2D: Rotacni na zacatku, Podpora na konci, F = 100 N uprostred
        static Curve Prosty()
        {
            Curve c = Nosnik();
            PridejVazbu(c, Vazba.Typ.Rotacni, 0);
            PridejVazbu(c, Vazba.Typ.Podpora, 1);
            PridejSilu(c, Sila.Typ.Zatizeni, 100);
            return c;
        }

        static void PridejVazbu(Curve c, Vazba.Typ typ, float poloha)
        {
            // Every support goes on segment 0. Its position is a fraction of the segment: 0 is x =
            // -500, 1 is x = 500.
            c.vazby.Add(new Vazba(typ, 0, poloha, N0));
        }

        static void PridejSilu(Curve c, Sila.Typ typ, float hodnota, Vec3D smer = null)
        {
            // A force with no direction is flagged Kolma and relies on the normal n. Every force
            // sits at position 0.5, the beam middle, x = 0.
            c.sily.Add(new Sila { typ = typ, Hodnota = hodnota, Kolma = smer == null, usecka = 0, poloha = 0.5f, n = N0, smer = smer });
        }

        static Rozbor NovyRozbor(Curve c, bool je2D, Bitmap obraz = null)
        {
            // Without a bitmap a throwaway 1200x1800 surface is drawn on. The last argument is 6
            // in 2D and 12 in 3D, matching the highest course index each mode reads below (5 and
            // 11).
            Graphics g = Graphics.FromImage(obraz ?? new Bitmap(1200, 1800));
            return new Rozbor(new Vec2D(1200, 1800), new Vec2D(1200, 600), g, c, je2D, 3, je2D ? 6 : 12);
        }

        //rozbor az po prubehy
        static Rozbor Prubehy(Curve c, bool je2D, Bitmap obraz = null)
        {
            Rozbor r = NovyRozbor(c, je2D, obraz);
            Assert.True(r.StatickyUrcite());
            r.VytvorDeleni();
            r.SpoctiPrubehy();
            return r;
        }

        //2D nosnik s F = 100 N uprostred: radky Fx, Fy, Mz; sloupce A, X, b
        [Theory]
        [InlineData(false, new float[] { 1, 0, 0, 0, 0, 0, 1, 1, 50, 100, 0, -0.5f, 0.5f, 50, 0 })]
        [InlineData(true, new float[] { 1, 0, 0, 0, 0, 0, 1, 0, 100, 100, 0, -0.5f, 1, 50, 0 })]
        public void Rovnice2D(bool vetknuti, float[] ocekavane)
        {
            Curve c = Nosnik();
            if (vetknuti)
                PridejVazbu(c, Vazba.Typ.Vetknuti, 0);
            else
            {
                PridejVazbu(c, Vazba.Typ.Rotacni, 0);
                PridejVazbu(c, Vazba.Typ.Podpora, 1);
            }
            PridejSilu(c, Sila.Typ.Zatizeni, 100);
            Rozbor r = NovyRozbor(c, true);
            Assert.True(r.StatickyUrcite());
            // For the pinned beam, row Fy reads Ay + By = 100 with X = 50 for each. Row Mz reads
            // -0.5*50 + 0.5*50 = 0, with arms of ±500 mm in metres about x = 0. The fixed end
            // gives Ay = 100 and M = 50, so -0.5*100 + 50 = 0.
            float[,] v = r.VazboveReakce();
            Assert.Equal(3, v.GetLength(0));
            Assert.Equal(5, v.GetLength(1));
            for (int i = 0; i < 15; i++)
                Assert.Equal(ocekavane[i], v[i / 5, i % 5], 3);
        }

        [Fact]
        public void Reakce3DSKroucenim()
        {
            Curve c = Nosnik();
            PridejVazbu(c, Vazba.Typ.Rotacni, 0);
            PridejVazbu(c, Vazba.Typ.Posuvna, 1);
            PridejSilu(c, Sila.Typ.Zatizeni, 100);
            PridejSilu(c, Sila.Typ.Kroutici, 20);
            Rozbor r = NovyRozbor(c, false);
            Assert.True(r.StatickyUrcite());
            // The matrix has six unknown columns, then X in column 6 and b in column 7. The torque
            // of 20 shows up as -20 in the last unknown.
            float[,] v = r.VazboveReakce();
            float[] x = { 0, 50, 0, 50, 0, -20 };
            for (int i = 0; i < 6; i++)
                Assert.Equal(x[i], v[i, 6], 3);
            //b = minus zatizeni: Mx = -20
            Assert.Equal(-20, v[3, 7], 3);
        }

        //P = Podpora, V = Vetknuti; vazby rovnomerne podel nosniku
        [Theory]
        [InlineData("P", true)]
        [InlineData("VP", true)]
        [InlineData("PPP", true)]
        [InlineData("V", false)]
        public void NeurcitaSoucast(string vazby, bool usecka)
        {
            Curve c = Nosnik();
            for (int i = 0; i < vazby.Length; i++)
                PridejVazbu(c, vazby[i] == 'V' ? Vazba.Typ.Vetknuti : Vazba.Typ.Podpora,
                    vazby.Length > 1 ? (float)i / (vazby.Length - 1) : 0);
            PridejSilu(c, Sila.Typ.Zatizeni, 100);
            if (!usecka)
            {
                // With no nodes or sections the model has no segment at all.
                c.uzly.Clear();
                c.profily.Clear();
            }
            Rozbor r = NovyRozbor(c, true);
            Assert.False(r.StatickyUrcite());
            //formular kresli i rozbor, ktery neprobehl
            r.Paint();
        }

        [Fact]
        public void SkokPosouvajiciSilyAMaximumMomentu()
        {
            Curve c = Prosty();
            Rozbor r = Prubehy(c, true);
            // s is the distance along the beam in mm, 0 to 1000. It must never decrease and must
            // hold at least 21 points.
            float[] s = r.body.Select(b => b.s).ToArray();
            Assert.True(s.Length >= 21);
            for (int j = 1; j < s.Length; j++)
                Assert.True(s[j] >= s[j - 1]);
            // The load point s = 500 appears twice, so the shear can jump there: -50 before it and
            // +50 after, a jump equal to F = 100.
            int[] stred = Enumerable.Range(0, s.Length).Where(j => s[j] == 500).ToArray();
            Assert.Equal(2, stred.Length);
            Assert.Equal(-50, r.prubehy[1][stred[0]], 3);
            Assert.Equal(50, r.prubehy[1][stred[1]], 3);
            Assert.All(r.prubehy[0], v => Assert.Equal(0, v, 3));
            // The peak moment is 50 N times 0.5 m = 25 Nm, at the middle, with zero at both
            // supports. Course 0 must be zero everywhere.
            Assert.Equal(25, r.prubehy[2].Max(), 3);
            Assert.Equal(25, r.prubehy[2][stred[0]], 3);
            Assert.Equal(0, r.prubehy[2][0], 3);
            Assert.Equal(0, r.prubehy[2][s.Length - 1], 3);
        }

        //napeti za stredem (T = 50 N, Mo = 25 Nm); tvar -1 = nezvolen, u1 != u2 = nekonstantni prurez
        [Theory]
        [InlineData(0, 10f, -1f, 10f, -1f, 31.831f, 0.15915f)]
        [InlineData(1, 10f, -1f, 10f, -1f, 150f, 0.5f)]
        [InlineData(2, 10f, 20f, 10f, 20f, 37.5f, 0.25f)]
        [InlineData(0, 10f, -1f, 20f, -1f, 9.4314f, 0.070736f)]
        [InlineData(-1, 10f, -1f, 10f, -1f, float.NaN, float.NaN)]
        public void Napeti2D(int tvar, float a1, float b1, float a2, float b2, float sigmaO, float tau)
        {
            Curve c = Prosty();
            bool promenny = a1 != a2 || b1 != b2;
            c.profily[0] = new Profile
            {
                tvar = tvar < 0 ? (Profile.Tvar?)null : (Profile.Tvar)tvar,
                a1 = a1, b1 = b1, a2 = a2, b2 = b2,
                Rovnost = !promenny, NeurcitaRovnost = false
            };
            Rozbor r = Prubehy(c, true);
            // FindLastIndex takes the point after the jump, where T = 50 N and Mo = 25000 Nmm. For
            // the circle with r = 10, W = π·10³/4 ≈ 785.4, so σ = 25000/785.4 ≈ 31.831. τ is T/A =
            // 50/(π·100) ≈ 0.15915. A radius growing from 10 to 20 gives 15 at the middle, hence σ
            // ≈ 9.4314.
            int j = r.body.FindLastIndex(b => b.s == 500);
            Assert.Equal(tau, r.prubehy[4][j], 4);
            Assert.Equal(sigmaO, r.prubehy[5][j], 3);
        }

        //obdelnik a = 10 (podel b), b = 20 (podel n): ohyb kolem n bere Wn, kolem b Wb
        [Fact]
        public void Napeti3DObdelnik()
        {
            Curve c = Nosnik();
            c.profily[0] = new Profile { tvar = Profile.Tvar.obdelnik, a1 = 10, b1 = 20, Rovnost = true, NeurcitaRovnost = false };
            PridejVazbu(c, Vazba.Typ.Rotacni, 0);
            PridejVazbu(c, Vazba.Typ.Posuvna, 1);
            PridejSilu(c, Sila.Typ.Zatizeni, 100);
            PridejSilu(c, Sila.Typ.Zatizeni, 100, new Vec3D(0, 0, -1));
            Rozbor r = Prubehy(c, false);
            // FindIndex takes the first point at the middle. The bending values are
            // 25000/(20·10²/6) = 75 and 25000/(10·20²/6) = 37.5.
            int j = r.body.FindIndex(b => b.s == 500);
            Assert.Equal(-25, r.prubehy[4][j], 3);
            Assert.Equal(25, r.prubehy[5][j], 3);
            Assert.Equal(-75, r.prubehy[10][j], 3);
            Assert.Equal(37.5, r.prubehy[11][j], 3);
        }

        //vrchol Mo (radek 2) lezi pod stredem nosniku: x = 600 + 0 mm, y = 300*2 + 150 - 120
        [Fact]
        public void PaintKresliPrubehPodSoucasti()
        {
            Curve c = Prosty();
            Bitmap obraz = new Bitmap(1200, 1800);
            Rozbor r = Prubehy(c, true, obraz);
            r.NastavMeritka();
            r.Paint();
            bool modra = false;
            // A 5x5 window around (600,630) is searched for a bluish pixel, allowing for rounding
            // of the plotted point.
            for (int x = 598; x <= 602; x++)
                for (int y = 628; y <= 632; y++)
                {
                    Color p = obraz.GetPixel(x, y);
                    modra |= p.B > 150 && p.R < 100;
                }
            Assert.True(modra);
            // A new Bitmap starts transparent black, so finding ButtonHighlight in the far corner
            // shows that Paint filled the background and drew nothing there.
            Assert.Equal(SystemColors.ButtonHighlight.ToArgb(), obraz.GetPixel(1190, 1790).ToArgb());
        }
    }
}
