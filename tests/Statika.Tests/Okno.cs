using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

//okna WinForms pod Mono nesnesou soubezne testy
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Statika.Tests
{
    /// <summary>
    /// Okno programu pro testy: obsluhy udalosti formulare volane tak, jak je spojuje designer
    /// </summary>
    internal sealed class Okno : IDisposable
    {
        const BindingFlags Vse = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        internal readonly global::Statika.Statika Form = new global::Statika.Statika();

        internal T Pole<T>(string jmeno)
        {
            return (T)typeof(global::Statika.Statika).GetField(jmeno, Vse).GetValue(Form);
        }

        internal ClassLibraryStatika.Graf2D Graf
        {
            get { return Pole<ClassLibraryStatika.Graf2D>("graf2D"); }
        }

        internal void Volej(string obsluha, EventArgs e)
        {
            typeof(global::Statika.Statika).GetMethod(obsluha, Vse).Invoke(Form, new object[] { Form, e });
        }

        internal void Tlacitko(string obsluha)
        {
            Volej(obsluha, EventArgs.Empty);
        }

        //polozka rozbalovaciho tlacitka nastrojove listy
        internal void Polozka(string obsluha, string polozka)
        {
            Volej(obsluha, new ToolStripItemClickedEventArgs(Pole<ToolStripItem>(polozka)));
        }

        //text do policka; jeho TextChanged vola obsluhu formulare
        internal void Pis(string policko, string text)
        {
            Pole<ToolStripTextBox>(policko).Text = text;
        }

        //bod roviny v mm -> mys na panelu 2D (stred panelu je pocatek)
        internal MouseEventArgs Mys(float u, float v)
        {
            Panel panel = Pole<Panel>("panelSt2D");
            float m = panel.Width / Graf.Size.x;
            return new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(panel.Width / 2f + u * m), (int)Math.Round(panel.Height / 2f - v * m), 0);
        }

        //stisk a uvolneni mysi v bode roviny
        internal void Klik(float u, float v)
        {
            Volej("panelSt2D_MouseDown", Mys(u, v));
            Volej("panelSt2D_MouseUp", Mys(u, v));
        }

        //stisk, tazeni a uvolneni mysi
        internal void Tah(float u1, float v1, float u2, float v2)
        {
            Volej("panelSt2D_MouseDown", Mys(u1, v1));
            Volej("panelSt2D_MouseMove", Mys((u1 + u2) / 2, (v1 + v2) / 2));
            Volej("panelSt2D_MouseMove", Mys(u2, v2));
            Volej("panelSt2D_MouseUp", Mys(u2, v2));
        }

        //retez usecek nastrojem Usecky: body po dvojicich x, y
        internal void Retez(params float[] body)
        {
            Tlacitko("tSB2Usecka_Click");
            for (int i = 0; i < body.Length; i += 2)
                Klik(body[i], body[i + 1]);
            Tlacitko("tSB1Bod_Click");
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
