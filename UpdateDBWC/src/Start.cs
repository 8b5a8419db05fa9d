/*
 * Program entry point: enables visual styles, switches text rendering to GDI and runs MainForm
 * until that window closes.
 */
using System;
using System.Windows.Forms;

namespace UpdateDB_WC
{
    static class Start
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
