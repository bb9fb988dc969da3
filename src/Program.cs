/*
 * Runs the SFP form as the main window of an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace FaultInsertionSwitchSFP
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SFP());
        }
    }
}
