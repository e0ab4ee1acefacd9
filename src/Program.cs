/*
 * Starts the Windows Forms application with visual styles and runs Form1 as its main window until
 * that window closes.
 */
using System;
using System.Windows.Forms;

namespace CDMR_Kommunikation_V2._0
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
