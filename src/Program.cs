/*
 * Starts the Windows Forms application: it enables visual styles, sets the text rendering default
 * and runs the Statika form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Statika
{
    static class Program
    {
        /// <summary>
        /// Hlavni vstupni bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Statika());
        }
    }
}
