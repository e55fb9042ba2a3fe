/*
 * Enables visual styles, then runs QdrForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace QuickDisasterRecovery
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new QdrForm());
        }
    }
}
