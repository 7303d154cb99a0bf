/*
 * xUnit tests drive the main form the way a user does, through an Okno wrapper that calls handlers
 * and fills fields by name and clicks or drags at model coordinates in mm. They then check the
 * curve's nodes, profiles, supports and loads, the form's controls and the Rozbor results. Each
 * test builds its own Okno inside using, so no state carries over between tests.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryStatika;
using Xunit;

namespace Statika.Tests
{
    /// <summary>
    /// Prace uzivatele pres menu, tlacitka, nastrojovou listu a mys formulare
    /// </summary>
    public class FormTests
    {
        [Fact]
        public void NovyDilARezimy2D3DARoviny()
        {
            using (Okno o = new Okno())
            {
                ToolStripStatusLabel dimenze = o.Pole<ToolStripStatusLabel>("tSSLDimenze");
                Assert.Equal("2D", dimenze.Text);
                // A new form starts in 2D with plane 3; plane numbers match Rozbor: 1 is YZ, 2 is
                // XZ, 3 is XY.
                Assert.Equal(3, o.Graf.Rovina);
                Assert.Empty(o.Graf.GetCurve().uzly);
                Assert.False(o.Pole<ToolStripStatusLabel>("tSSLRovinaXZ").Available);

                o.Retez(0, 0, 100, 0);
                // Switching to 3D also empties the curve and shows the YZ plane label and the Mk
                // load item.
                o.Tlacitko("newToolStripMenuItem_Click");
                Assert.Equal("3D", dimenze.Text);
                Assert.Empty(o.Graf.GetCurve().uzly);
                Assert.True(o.Pole<ToolStripStatusLabel>("tSSLRovinaYZ").Available);
                Assert.True(o.Pole<ToolStripMenuItem>("tSMIMk").Available);

                o.Tlacitko("tSSLRovinaXZ_Click");
                Assert.Equal(2, o.Graf.Rovina);
                o.Tlacitko("tSSLRovinaYZ_Click");
                Assert.Equal(1, o.Graf.Rovina);
                // Going back to 2D resets the plane to 3.
                o.Tlacitko("tSSLDimenze_Click");
                Assert.Equal("2D", dimenze.Text);
                Assert.Equal(3, o.Graf.Rovina);
                o.Tlacitko("dToolStripMenuItem1_Click");
                Assert.Equal("3D", dimenze.Text);
                Assert.Contains("*.3D", o.Pole<SaveFileDialog>("saveFileDialog1").Filter);

                o.Retez(0, 0, 100, 0);
                o.Tlacitko("new2DToolStripMenuItem_Click");
                Assert.Equal("2D", dimenze.Text);
                Assert.Empty(o.Graf.GetCurve().uzly);
            }
        }

        [Fact]
        public void UseckyPosunUzluEscapeADelete()
        {
            using (Okno o = new Okno())
            {
                // The coordinates come in pairs, so three nodes give two segments.
                o.Retez(-300, 0, 0, 0, 0, 100);
                Curve c = o.Graf.GetCurve();
                Assert.Equal(3, c.uzly.Count);
                Assert.Equal(2, c.PocetUsecek);
                Assert.Equal(100, c.uzly[2].y, 0);

                // Dragging the middle node moves only that node.
                o.Tah(0, 0, 50, 40);
                Assert.Equal(50, c.uzly[1].x, 0);
                Assert.Equal(40, c.uzly[1].y, 0);

                //Escape zrusi vyber, Delete pak nic neodebere
                o.Klik(50, 40);
                o.Volej("Form1_KeyDown", new KeyEventArgs(Keys.Escape));
                o.Volej("Form1_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(3, c.uzly.Count);

                // Deleting the middle node joins its neighbours: one segment stays and its second
                // node is the former third one at y = 100.
                o.Klik(50, 40);
                o.Volej("Form1_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(2, c.uzly.Count);
                Assert.Equal(1, c.PocetUsecek);
                Assert.Equal(100, c.uzly[1].y, 0);
            }
        }

        [Fact]
        public void KotaXYZHodnotouZOknaAKotaD()
        {
            using (Okno o = new Okno())
            {
                // The form is shown so that Visible on the dimension box reports its real state.
                o.Form.Show();
                o.Retez(-200, 0, -100, 0, -100, 50);
                Curve c = o.Graf.GetCurve();

                o.Tlacitko("tSB4KotaXYZ_Click");
                // The first click only picks a node; the second opens the value box.
                o.Klik(-200, 0);
                Assert.False(o.Pole<GroupBox>("gBKota").Visible);
                o.Klik(-100, 0);
                Assert.True(o.Pole<GroupBox>("gBKota").Visible);
                //prazdna hodnota necha okenko otevrene
                o.Pole<TextBox>("gBTBDelka").Text = "";
                o.Tlacitko("gBBOK_Click");
                Assert.True(o.Pole<GroupBox>("gBKota").Visible && o.Graf.NactiHodnotuKoty);
                o.Pole<TextBox>("gBTBDelka").Text = "250";
                // After 250 is set, node 1 moves to x = 50, and node 2, which shared its x, moves
                // with it.
                o.Tlacitko("gBBOK_Click");

                Assert.False(o.Graf.NactiHodnotuKoty);
                Assert.Equal(250, c.uzly[1].x - c.uzly[0].x, 2);
                Assert.Equal(250, c.uzly[2].x - c.uzly[0].x, 2);
                Assert.Equal(0, c.koty[0].osa);

                o.Tlacitko("tSB5KotaD_Click");
                // After the move, (50, 25) is the middle of the segment from (50, 0) to (50, 50).
                // The click there adds a distance dimension (osa -1) ending at node 2, and no
                // value box opens.
                o.Klik(50, 25);
                Assert.Equal(-1, c.koty[1].osa);
                Assert.Equal(2, c.koty[1].uzel2);
                Assert.False(o.Pole<GroupBox>("gBKota").Visible);
            }
        }

        [Fact]
        public void ProfilNaVybranouUseckuNeboNaVsechny()
        {
            using (Okno o = new Okno())
            {
                o.Retez(-200, 0, 0, 0, 200, 0);
                Curve c = o.Graf.GetCurve();

                // With no segment selected, the shape and TP1 go to every segment's profile.
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarKruh");
                o.Pis("TP1", "20");
                Assert.All(c.profily, p => Assert.Equal(Profile.Tvar.kruh, p.tvar));
                Assert.All(c.profily, p => Assert.Equal(20, p.a1));

                // Clicking (100, 0) selects the second segment; the settings that follow change
                // only its profile.
                o.Klik(100, 0);
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarObdelnik");
                o.Pis("TP2", "50");
                o.Polozka("tSDDBRovnost_DropDownItemClicked", "tSMINekonstantni");
                o.Pis("TP3", "30");
                Assert.Equal(Profile.Tvar.kruh, c.profily[0].tvar);
                Assert.Equal(Profile.Tvar.obdelnik, c.profily[1].tvar);
                Assert.Equal(50, c.profily[1].b1);
                Assert.Equal(30, c.profily[1].a2);
                // Both flags false make Profile.Promenny true, so a2 and b2 count and TP4 is
                // offered.
                Assert.False(c.profily[1].Rovnost || c.profily[1].NeurcitaRovnost);
                Assert.True(o.Pole<ToolStripTextBox>("TP4").Available);

                //vyber usecky ukaze jeji profil v liste
                o.Klik(-100, 0);
                // A circle shows only its radius field.
                Assert.Equal("r=", o.Pole<ToolStripLabel>("LP1").Text);
                Assert.Equal("20", o.Pole<ToolStripTextBox>("TP1").Text);
                Assert.False(o.Pole<ToolStripTextBox>("TP2").Available);

                //b1, a2 a b2 se zapisi i pri prazdnem a1
                o.Tlacitko("new2DToolStripMenuItem_Click");
                o.Retez(0, 0, 100, 0);
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarObdelnik");
                o.Polozka("tSDDBRovnost_DropDownItemClicked", "tSMINekonstantni");
                o.Pis("TP2", "40");
                o.Pis("TP3", "60");
                o.Pis("TP4", "80");
                Profile profil = o.Graf.GetCurve().profily[0];
                // a1 stays at -1 while the other three values are stored.
                Assert.Equal(new[] { -1f, 40, 60, 80 }, new[] { profil.a1, profil.b1, profil.a2, profil.b2 });
            }
        }

        [Fact]
        public void VazbyASilyZListy()
        {
            using (Okno o = new Okno())
            {
                o.Tlacitko("newToolStripMenuItem_Click");
                o.Retez(-500, 0, 500, 0);
                Curve c = o.Graf.GetCurve();

                string[] vazby = { "tSMIPodpora", "tSMIRotacni", "tSMIPosuvna", "tSMIPosuvnaRotacni", "tSMIVetknuti" };
                for (int i = 0; i < vazby.Length; i++)
                {
                    o.Polozka("tSSBVazby_DropDownItemClicked", vazby[i]);
                    // Supports land at x = -400, -200, 0, 200, 400 although the clicks are 30 mm
                    // off the line. On a 1000 mm beam from -500, x = -400 gives poloha (−400 +
                    // 500) / 1000 = 0.1.
                    o.Klik(-400 + 200 * i, 30);
                }
                Assert.Equal(new[] { Vazba.Typ.Podpora, Vazba.Typ.Rotacni, Vazba.Typ.Posuvna, Vazba.Typ.PosuvnaRotacni, Vazba.Typ.Vetknuti },
                    c.vazby.ConvertAll(v => v.typ).ToArray());
                Assert.Equal(0.1f, c.vazby[0].poloha, 3);

                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIF");
                o.Pis("TSily", "250");
                o.Klik(0, 0);
                o.Polozka("tSDDBKolme_DropDownItemClicked", "tSMINekolme");
                o.Tah(250, 0, 350, 100);
                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIMo");
                o.Klik(-250, 0);
                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIMk");
                o.Klik(450, 0);

                Assert.Equal(4, c.sily.Count);
                Assert.True(c.sily[0].Kolma);
                Assert.Equal(250, c.sily[0].Hodnota);
                // The normal points +y; Sila.Vektor turns a perpendicular force against it, so 250
                // N acts downward.
                Assert.Equal(1, c.sily[0].n.y, 3);
                Assert.False(c.sily[1].Kolma);
                // The drag from (250, 0) to (350, 100) gives equal x and y, a 45° direction.
                Assert.Equal(1, c.sily[1].smer.x / c.sily[1].smer.y, 2);
                Assert.Equal(Sila.Typ.Moment, c.sily[2].typ);
                Assert.Equal(Sila.Typ.Kroutici, c.sily[3].typ);
                Assert.Equal("Nm", o.Pole<ToolStripLabel>("LJednotky").Text);

                //vyber sily (jeji sipky) ukaze jeji nastaveni a zmena v liste ji zmeni
                o.Klik(0, 20);
                Assert.Equal("N", o.Pole<ToolStripLabel>("LJednotky").Text);
                Assert.Equal("250", o.Pole<ToolStripTextBox>("TSily").Text);
                o.Pis("TSily", "300");
                Assert.Equal(300, c.sily[0].Hodnota);
                Assert.Equal(250, c.sily[1].Hodnota);
            }
        }

        [Fact]
        public void LupaUlozeniNacteniAKonec()
        {
            using (Okno o = new Okno())
            {
                float x = o.Graf.Size.x;
                o.Tlacitko("tSBLupaPlus_Click");
                // Zoom in shrinks the shown model width to 0.8 of it, and zoom out restores it.
                Assert.Equal(0.8f * x, o.Graf.Size.x, 2);
                o.Tlacitko("tSBLupaMinus_Click");
                Assert.Equal(x, o.Graf.Size.x, 2);

                o.Retez(-100, 0, 100, 50);
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarKruh");
                o.Pis("TP1", "10");
                o.Polozka("tSSBVazby_DropDownItemClicked", "tSMIVetknuti");
                o.Klik(-100, 0);
                // A unique temp file keeps parallel runs apart; it is deleted right after loading.
                string soubor = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".2D");
                o.Graf.Save(soubor);
                o.Tlacitko("new2DToolStripMenuItem_Click");
                o.Pis("TP1", "7");
                o.Graf.Load(soubor);
                File.Delete(soubor);
                Curve c = o.Graf.GetCurve();
                Assert.Equal(50, c.uzly[1].y, 0);
                Assert.Equal(Vazba.Typ.Vetknuti, c.vazby[0].typ);
                // Loading sets both change flags.
                Assert.True(o.Graf.ZmenaProfilu && o.Graf.ZmenaSil);

                //klik do prazdna po nacteni necha profil nacteneho dilu
                o.Tlacitko("tSB1Bod_Click");
                // The earlier TP1 = 7 does not overwrite the loaded radius of 10.
                o.Klik(0, -150);
                Assert.Equal(Profile.Tvar.kruh, c.profily[0].tvar);
                Assert.Equal(10, c.profily[0].a1);

                o.Form.Show();
                o.Tlacitko("extitToolStripMenuItem_Click");
                Assert.True(o.Form.IsDisposed);
            }
        }

        [Fact]
        public void Graf3DKresliTelaUsecekZProfilu()
        {
            using (Okno o = new Okno())
            {
                o.Retez(-400, 0, 0, 0, 0, 100, 300, 100);
                o.Klik(-200, 0);
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarKruh");
                o.Pis("TP1", "20");
                o.Klik(0, 50);
                o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarObdelnik");
                o.Pis("TP1", "30");
                o.Pis("TP2", "50");
                o.Polozka("tSDDBRovnost_DropDownItemClicked", "tSMINekonstantni");
                o.Pis("TP3", "15");
                o.Pis("TP4", "25");

                o.Tlacitko("buttonGraf3D_Click");
                Graf3D graf = o.Pole<Graf3D>("graf3D");
                // A circular section yields 24 entries and a rectangular one 4; the third segment
                // has no shape, so it has no section.
                Assert.Equal(24, graf.Prurez(0, 1).Length);
                Assert.Equal(4, graf.Prurez(1, 1).Length);
                Assert.Null(graf.Prurez(2, 0));
                // Painting the 3D panel must complete without throwing.
                o.Volej("panelSt3D_Paint", new PaintEventArgs(o.Form.CreateGraphics(), o.Form.ClientRectangle));
            }
        }

        //nosnik (-500, 0) - (500, 0), Kruh r = 10, sila F = 100 N kolmo uprostred
        static void Nosnik(Okno o, params string[] vazby)
        {
            // The two supports go at the beam ends, -500 and 500, and the 100 N force goes at the
            // middle, giving a 1000 mm span.
            o.Retez(-500, 0, 500, 0);
            o.Polozka("toolStripSplitButton1_DropDownItemClicked", "tSMITvarKruh");
            o.Pis("TP1", "10");
            for (int i = 0; i < vazby.Length; i++)
            {
                o.Polozka("tSSBVazby_DropDownItemClicked", vazby[i]);
                o.Klik(i == 0 ? -500 : 500, 0);
            }
            o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIF");
            o.Klik(0, 0);
        }

        //sloupec X vypsane soustavy A | X | b
        static float[] X(Okno o, int n)
        {
            string[] radky = o.Pole<RichTextBox>("rTBRozbor").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(n, radky.Length);
            // Each output line is one equation, so the line count must be n. X is read from field
            // n + 2 of the '|'-split line, before the first ';'.
            return Array.ConvertAll(radky, r => float.Parse(r.Split('|')[n + 2].Split(';')[0]));
        }

        [Fact]
        public void Rozbor2DReakceAPrubehy()
        {
            using (Okno o = new Okno())
            {
                Nosnik(o, "tSMIRotacni", "tSMIPodpora");
                o.Tlacitko("buttonRozbor_Click");
                // The horizontal reaction is 0 and each support carries 50 N of the 100 N load.
                Assert.Equal(new float[] { 0, 50, 50 }, X(o, 3));
                Rozbor r = o.Pole<Rozbor>("rozbor");
                Assert.Equal(6, r.prubehy.Length);
                // The peak bending moment is 50 N × 0.5 m = 25 N·m. With W = π·10³/4 ≈ 785.4 mm³,
                // the peak stress is 25000 / 785.4 ≈ 31.83 MPa. There are six rows, 2N with N = 3.
                Assert.Equal(25, System.Linq.Enumerable.Max(r.prubehy[2]), 2);
                Assert.Equal(31.83, System.Linq.Enumerable.Max(r.prubehy[5]), 2);

                //treti vazba: staticky neurcite, text prazdny a Paint nekresli nic
                o.Polozka("tSSBVazby_DropDownItemClicked", "tSMIPodpora");
                // A third support gives 4 unknowns for 3 equations, so there is no solution, the
                // text stays empty and painting must not throw.
                o.Klik(200, 0);
                o.Tlacitko("buttonRozbor_Click");
                Assert.Equal("", o.Pole<RichTextBox>("rTBRozbor").Text);
                Assert.False(o.Pole<bool>("rozborActiv"));
                o.Volej("panelStRozbor_Paint", new PaintEventArgs(o.Form.CreateGraphics(), o.Form.ClientRectangle));
            }
        }

        [Fact]
        public void Rozbor3DSKroucenim()
        {
            using (Okno o = new Okno())
            {
                o.Tlacitko("newToolStripMenuItem_Click");
                Nosnik(o, "tSMIRotacni", "tSMIPosuvna");
                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIMk");
                o.Pis("TSily", "20");
                o.Klik(0, 0);
                o.Tlacitko("buttonRozbor_Click");
                // Rotacni gives forces t, n, b and Posuvna gives forces n, b plus a moment about
                // t, so there are 6 unknowns. The two 50 N reactions share the load, and -20 N·m
                // balances the applied 20 N·m twist. There are 12 rows, 2 × 6.
                Assert.Equal(new float[] { 0, 50, 0, 50, 0, -20 }, X(o, 6));
                Assert.Equal(12, o.Pole<Rozbor>("rozbor").prubehy.Length);
            }
        }
    }
}
