/*
 * Shows the flasher window first, then runs the message loop on the shared Main form, which ends
 * when Main closes.
 */
namespace TOOL_ALL_IN_ONE
{
    using System;
    using System.Windows.Forms;
    using TOOL_ALL_IN_ONE.My;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new XiaomiFastbootRomFlasher().Show();
            Application.Run(MyProject.Forms.Main);
        }
    }
}
