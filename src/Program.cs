/*
 * Enables visual styles with GDI text rendering as the default, then runs frmMain on the STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace ORD_SELVONIX
{
    static class Program
    {
        /// <summary>
        /// 프로그램 시작
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
