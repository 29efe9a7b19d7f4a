/*
 * Starts the program by running Form1's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace R4YSauto_GUI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
