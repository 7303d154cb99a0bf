/*
 * Drives the form's 2D editor the way a user would, through Okno, which calls the form's event
 * handlers by reflection. Each test then reads the model back from Graf.GetCurve() and checks its
 * nodes, supports, forces and dimensions. Every test opens its own window and disposes it at the
 * end, so the Orto and Krok toggles start fresh each time.
 */
using System.Windows.Forms;
using ClassLibraryStatika;
using Xunit;

namespace Statika.Tests
{
    /// <summary>
    /// Pravidla editoru: Orto a Krok, odebrani uzlu, koty, umisteni vazeb a sil
    /// </summary>
    public class Graf2DTests
    {
        [Fact]
        public void OrtoVyrovnaUseckuAKrokPrichytiNaMrizku()
        {
            using (Okno o = new Okno())
            {
                // Orto is on while the chain is drawn. Clicks at (200,30) and (180,150) still give
                // a second node level with the first and a third node straight above the second.
                o.Tlacitko("toolStripStatusLabelOrto_Click");
                o.Retez(0, 0, 200, 30, 180, 150);
                Curve c = o.Graf.GetCurve();
                Assert.Equal(c.uzly[0].y, c.uzly[1].y);
                Assert.Equal(c.uzly[1].x, c.uzly[2].x);

                // The second Orto press turns Orto off again. The fourth node lands at (-120,-50)
                // from a click at (-123,-47), which fits rounding each axis to the nearest 10. The
                // Curve fetched earlier already shows this node.
                o.Tlacitko("toolStripStatusLabelOrto_Click");
                o.Tlacitko("toolStripStatusLabelKrok_Click");
                o.Retez(-123, -47);
                Assert.Equal(-120, c.uzly[3].x);
                Assert.Equal(-50, c.uzly[3].y);
            }
        }

        [Fact]
        public void OdebraniUseckySpojiSousedyAOdebereJejiVazbyASily()
        {
            using (Okno o = new Okno())
            {
                // The four clicks give three 200 mm segments on the x axis. The support clicks at
                // x = 0 and 200 land on segments 1 and 2, and the force click at x = 50 lands on
                // segment 1.
                o.Retez(-300, 0, -100, 0, 100, 0, 300, 0);
                o.Polozka("tSSBVazby_DropDownItemClicked", "tSMIPodpora");
                o.Klik(0, 0);
                o.Klik(200, 0);
                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIF");
                o.Klik(50, 0);
                o.Tlacitko("tSB1Bod_Click");
                // Point mode clicks x = 0, which lies on segment 1 (no node there), before Delete
                // goes through the form's KeyDown handler.
                o.Klik(0, 0);
                o.Volej("Form1_KeyDown", new KeyEventArgs(Keys.Delete));

                Curve c = o.Graf.GetCurve();
                // Three nodes must remain, with the last still at 300, and segment 1's support and
                // force must be gone. The surviving support must now sit on segment 1 and evaluate
                // to x = 100, not the 200 where it was clicked.
                Assert.Equal(3, c.uzly.Count);
                Assert.Equal(300, c.uzly[2].x, 3);
                Assert.Single(c.vazby);
                Assert.Empty(c.sily);
                Assert.Equal(1, c.vazby[0].usecka);
                Assert.Equal(100, c.Bod(c.vazby[0].usecka, c.vazby[0].poloha).x, 2);
            }
        }

        [Fact]
        public void KotaXYZMeriPodelVetsiOsyAZachovaSmer()
        {
            using (Okno o = new Okno())
            {
                o.Retez(0, 100, 20, -50, 60, -50);
                Curve c = o.Graf.GetCurve();

                //zmena stavu zrusi kotu cekajici na hodnotu
                o.Tlacitko("tSB4KotaXYZ_Click");
                o.Klik(0, 100);
                o.Klik(20, -50);
                o.Tlacitko("tSB1Bod_Click");
                // The Bod press must leave the graph no longer waiting for a dimension value and
                // store no dimension.
                Assert.False(o.Graf.NactiHodnotuKoty);
                Assert.Empty(c.koty);

                o.Tlacitko("tSB4KotaXYZ_Click");
                // Here the nodes are clicked in reverse order. Between them dx = 20 and dy = 150,
                // so the dimension is taken along y (osa 1).
                o.Klik(20, -50);
                o.Klik(0, 100);
                o.Pole<TextBox>("gBTBDelka").Text = "80";
                o.Tlacitko("gBBOK_Click");
                Assert.Equal(1, c.koty[0].osa);
                // Entering 80 must give node 1 minus node 0 = -80, keeping the original downward
                // direction. Node 2 must follow node 1 so the last segment stays level.
                Assert.Equal(-80, c.uzly[1].y - c.uzly[0].y, 3);
                Assert.Equal(c.uzly[1].y, c.uzly[2].y);
            }
        }

        [Fact]
        public void VazbaUUzluSePrichytiASilaMaKolmiciRoviny()
        {
            using (Okno o = new Okno())
            {
                o.Tlacitko("newToolStripMenuItem_Click");
                o.Tlacitko("tSSLRovinaXZ_Click");
                o.Retez(-200, 0, 200, 0);
                o.Polozka("tSSBVazby_DropDownItemClicked", "tSMIRotacni");
                // A click 4 mm short of the end node must snap the rotational support to position
                // 1, the segment's end.
                o.Klik(196, 0);
                o.Polozka("tSDDBSily_DropDownItemClicked", "tSMIF");
                // Dragging a force in the XZ plane must give it a normal with z = 1 and leave smer
                // null.
                o.Tah(0, 0, 50, 50);

                Curve c = o.Graf.GetCurve();
                Assert.Equal(1, c.vazby[0].poloha);
                Assert.Equal(1, c.sily[0].n.z, 3);
                Assert.Null(c.sily[0].smer);
            }
        }
    }
}
