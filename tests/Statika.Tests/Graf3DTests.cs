/*
 * Tests Graf3D on a 1200 x 250 panel over a 600 mm wide model, so each model millimetre is 2 px
 * and the origin lands on pixel (600, 125). Projection and cross-section outlines are checked as
 * numbers, and Paint by reading pixels back from the one shared bitmap.
 */
using System;
using System.Drawing;
using System.Linq;
using ClassLibraryStatika;
using Xunit;

namespace Statika.Tests
{
    /// <summary>
    /// Pravidla pohledu 3D: promitani, telo usecky z profilu, kresleni
    /// </summary>
    public class Graf3DTests
    {
        static readonly Bitmap Obr = new Bitmap(1200, 250);

        //panel 1200 x 250, model 600 mm napric: 2 px na mm
        static Graf3D Graf(Curve c, Vec3D uhly, bool je2D = false)
        {
            return new Graf3D(new Vec2D(1200, 250), new Vec2D(600, 125), new Baze(uhly), Graphics.FromImage(Obr), c, je2D);
        }

        //jedna usecka podel X s profilem; pohled otoceny o 90 st. kolem Y: Z doprava, Y nahoru
        static Graf3D Usecka(Profile p)
        {
            Curve c = new Curve();
            c.uzly.Add(new Vec3D(0, 0, 0));
            c.uzly.Add(new Vec3D(100, 0, 0));
            c.profily.Add(p);
            // A 90 degree turn about Y maps Z to the right and Y up, so the whole segment projects
            // onto the panel centre and its cross-section is seen face-on.
            return Graf(c, new Vec3D(0, 90, 0));
        }

        //rozpeti prurezu vodorovne a svisle v px
        static void Rozpeti(float sirka, float vyska, PointF[] b)
        {
            Assert.Equal(sirka, b.Max(q => q.X) - b.Min(q => q.X), 2);
            Assert.Equal(vyska, b.Max(q => q.Y) - b.Min(q => q.Y), 2);
        }

        [Fact]
        public void Promitani_IdentitaAPohledFormulare()
        {
            // With no rotation, (100, 50, 30) maps to 600 + 2 * 100 and 125 - 2 * 50; Z is
            // dropped.
            Assert.Equal(new PointF(800, 25), Graf(new Curve(), new Vec3D(0, 0, 0)).Obraz(new Vec3D(100, 50, 30)));
            //10 st. kolem X, -5 st. kolem Z: osa Z kratce dolu, osa X mirne dolu doprava
            Graf3D g = Graf(new Curve(), new Vec3D(10, 0, -5));
            // Ry is identity here, so R = Rz * Rx: the Z unit column projects to (sin z * sin x,
            // -cos z * sin x) and the X one to (cos z, sin z), doubled to pixels with Y flipped.
            double sx = Math.Sin(Math.PI / 18), sz = Math.Sin(-Math.PI / 36), cz = Math.Cos(Math.PI / 36);
            PointF z = g.Obraz(new Vec3D(0, 0, 100)), x = g.Obraz(new Vec3D(100, 0, 0));
            Assert.Equal(600 + 200 * sz * sx, z.X, 2);
            Assert.Equal(125 + 200 * cz * sx, z.Y, 2);
            Assert.Equal(600 + 200 * cz, x.X, 2);
            Assert.Equal(125 - 200 * sz, x.Y, 2);
        }

        [Fact]
        public void Kruh_PolomerVPixelech()
        {
            // With no support saved, the section plane is Y-Z, so each of the 24 points of a 20 mm
            // radius lies 40 px from the centre.
            PointF[] b = Usecka(new Profile { tvar = Profile.Tvar.kruh, a1 = 20, Rovnost = true, NeurcitaRovnost = false }).Prurez(0, 0);
            Assert.Equal(0, b.Length % 4);
            foreach (PointF q in b)
                Assert.Equal(40, Math.Sqrt((q.X - 600) * (q.X - 600) + (q.Y - 125) * (q.Y - 125)), 3);
        }

        //bez soucasti s vazbou je n = Z x t = Y (nahoru), b = Z (doprava): sirka a vodorovne, vyska b svisle
        [Theory]
        [InlineData(Profile.Tvar.obdelnik, false, false, 30, 50, 10, 20)]
        [InlineData(Profile.Tvar.obdelnik, true, false, 30, 50, 30, 50)]
        [InlineData(Profile.Tvar.obdelnik, false, true, 30, 50, 30, 50)]
        [InlineData(Profile.Tvar.ctverec, true, false, 30, 30, 30, 30)]
        public void Hranaty_RozmeryAZuzeni(Profile.Tvar tvar, bool rovnost, bool neurcita, float a0, float b0, float a1, float b1)
        {
            // Only with both flags false does the end use a2 = 10, b2 = 20, giving 20 x 40 px;
            // either flag keeps 30 x 50 mm (60 x 100 px), and a square takes a both ways.
            Graf3D g = Usecka(new Profile { tvar = tvar, a1 = 30, b1 = 50, a2 = 10, b2 = 20, Rovnost = rovnost, NeurcitaRovnost = neurcita });
            PointF[] zacatek = g.Prurez(0, 0), konec = g.Prurez(0, 1);
            Assert.Equal(4, zacatek.Length);
            Rozpeti(2 * a0, 2 * b0, zacatek);
            Rozpeti(2 * a1, 2 * b1, konec);
        }

        [Fact]
        public void BezTvaruNeboRozmeru_HolaCara()
        {
            // Null makes KresliTelo draw a bare line: no shape chosen, or a1 still -1.
            Assert.Null(Usecka(new Profile()).Prurez(0, 0));
            Assert.Null(Usecka(new Profile { tvar = Profile.Tvar.kruh }).Prurez(0, 0));
        }

        [Fact]
        public void Paint_PrazdnaSoucast_JenPozadi()
        {
            Graf(new Curve(), new Vec3D(10, 0, -5)).Paint();
            Assert.Equal(SystemColors.InactiveCaption.ToArgb(), Obr.GetPixel(2, 2).ToArgb());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Paint_CaraBezTvaruAZnacky(bool je2D)
        {
            Curve c = new Curve();
            c.uzly.AddRange(new[] { new Vec3D(0, 50, 0), new Vec3D(200, 50, 0), new Vec3D(200, 100, 0) });
            c.profily.AddRange(new[] { new Profile(), new Profile() });
            foreach (Vazba.Typ typ in Enum.GetValues(typeof(Vazba.Typ)))
                c.vazby.Add(new Vazba(typ, (int)typ % 2, 1, new Vec3D(0, 1, 0)));
            foreach (Sila.Typ typ in Enum.GetValues(typeof(Sila.Typ)))
                c.sily.Add(new Sila { typ = typ, usecka = 1, poloha = 0.5f, n = new Vec3D(-1, 0, 0) });
            // Segment 0 at y = 50 mm lies on pixel row 25 from x 600 to 1000; rows 23 to 27 are
            // checked because anti-aliasing spreads the line.
            Graf(c, new Vec3D(0, 0, 0), je2D).Paint();
            //usecka y = 50 mm lezi na radku 25 px
            Assert.Contains(Enumerable.Range(23, 5), y => Obr.GetPixel(700, y).ToArgb() != SystemColors.InactiveCaption.ToArgb());
        }
    }
}
