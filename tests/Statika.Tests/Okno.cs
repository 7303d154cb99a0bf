using System;
using System.Reflection;
using System.Windows.Forms;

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

        static MouseEventArgs Mys(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        //stisk a uvolneni mysi v bode panelu 2D
        internal void Klik(int x, int y)
        {
            Volej("panelSt2D_MouseDown", Mys(x, y));
            Volej("panelSt2D_MouseUp", Mys(x, y));
        }

        //stisk, tazeni a uvolneni mysi
        internal void Tah(int x1, int y1, int x2, int y2)
        {
            Volej("panelSt2D_MouseDown", Mys(x1, y1));
            Volej("panelSt2D_MouseMove", Mys((x1 + x2) / 2, (y1 + y2) / 2));
            Volej("panelSt2D_MouseMove", Mys(x2, y2));
            Volej("panelSt2D_MouseUp", Mys(x2, y2));
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
