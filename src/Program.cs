using System;
using System.Windows.Forms;

namespace UpgradeHardlock
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs its UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmUpgradeHardlock());
        }
    }
}
