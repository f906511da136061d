/*
 * Runs the application with frm_DatabaseType as its main window.
 */
using System;
using System.Windows.Forms;

namespace WGST
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frm_DatabaseType());
        }
    }
}
