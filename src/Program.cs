/*
 * Starts the program: gives the command-line arguments to the main window, then runs its message
 * loop.
 */
using System;
using System.Windows.Forms;

namespace Medical.Resident.Main
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            FrmMain frmMain = new FrmMain();
            frmMain.args = args;
            Application.Run(frmMain);
        }
    }
}
