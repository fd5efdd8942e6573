namespace TOOL_ALL_IN_ONE
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using TOOL_ALL_IN_ONE.My;
    using Xunit;

    public class FlasherTests
    {
        [DllImport("__Internal")]
        private static extern void mono_runtime_set_main_args(int argc, string[] argv);

        static FlasherTests()
        {
            // Application.StartupPath, where the program finds its platform tools, is the test's own folder.
            mono_runtime_set_main_args(1, new string[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XiaomiFastbootRomFlasher.exe") });
        }

        private static void Devices(string devices)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, devices);
            Environment.SetEnvironmentVariable("STUB_DEVICES", file);
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 15) {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        private static string Row(int index)
        {
            ListViewItem row = MyProject.Forms.Main.DeviceList.Items[index];
            return row.Text + "|" + row.SubItems[1].Text + "|" + row.SubItems[2].Text;
        }

        [Fact]
        public void MainListsAdbAndFastbootPhones()
        {
            Devices("adb1 device Redmi_Note_8\nfb1 fastboot ginkgo\n");
            MyProject.Forms.Main.Show();
            WaitFor(() => MyProject.Forms.Main.DeviceList.Items.Count == 2);
            Assert.Equal("adb1|adb device|Redmi_Note_8", Row(0));
            Assert.Equal("fb1|fastboot|ginkgo", Row(1));
            MyProject.Forms.Main.Close();
        }
    }
}
