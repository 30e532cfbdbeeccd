/*
 * Enables visual styles, then runs the main MDI window until it closes, which ends the program.
 */
using System;
using System.Windows.Forms;

namespace PRINOLIO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TELNOLOR_MDIParent());
        }
    }
}
