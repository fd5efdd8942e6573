/*
 * Drives the flasher and Main forms end to end on one thread. Each test writes a device list to a
 * temp file, lets Main's timer fill its list, presses buttons, then checks the command log and the
 * message box texts. A WinForms timer answers dialogs as they open, so modal boxes never block a
 * test; it ticks only while messages are pumped, by WaitFor or by a dialog's own loop. Main is
 * shared through MyProject.Forms, so Dispose closes it and the next test gets a new one.
 */
namespace TOOL_ALL_IN_ONE
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using TOOL_ALL_IN_ONE.My;
    using Xunit;

    public class FlasherTests : IDisposable
    {
        /// <summary>
        /// Flashed expects the log to hold exactly the rom folder, this text, the script name and a
        /// newline, so a change to how the script is launched must change this text too.
        /// </summary>
        private const string Run = " /ctitle Xiaomi Fastboot Rom Flasher & @echo off && ";
        private readonly List<string> messages = new List<string>();
        private readonly Timer answerer = new Timer();
        private readonly string cmdLog = Path.GetTempFileName();
        /// <summary>
        /// Kept so a test can read the device file back after the flasher has acted on it.
        /// </summary>
        private string devices;
        /// <summary>
        /// Read by Answer: false presses No on the reboot dialog, true presses Yes.
        /// </summary>
        private bool rebootYes;

        [DllImport("__Internal")]
        private static extern void mono_runtime_set_main_args(int argc, string[] argv);

        static FlasherTests()
        {
            // Application.StartupPath, where the program finds its platform tools, is the test's own folder.
            mono_runtime_set_main_args(1, new string[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XiaomiFastbootRomFlasher.exe") });
        }

        public FlasherTests()
        {
            // GetTempFileName creates an empty file, so Refused can check that the log stays empty
            // when nothing ran.
            Environment.SetEnvironmentVariable("STUB_CMD_LOG", this.cmdLog);
            this.answerer.Interval = 100;
            this.answerer.Tick += this.Answer;
            this.answerer.Start();
        }

        public void Dispose()
        {
            this.answerer.Dispose();
            // Closing the shown Main disposes it, so the MyProject.Forms.Main getter builds a
            // fresh form for the next test.
            MyProject.Forms.Main.Close();
        }

        // Closes each message box, noting its text, and answers the reboot dialog and the folder dialog.
        private void Answer(object sender, EventArgs e)
        {
            // Copied to an array first because closing a form changes Application.OpenForms while
            // it is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
                FastbootRebooter rebooter = form as FastbootRebooter;
                if (rebooter != null) {
                    (this.rebootYes ? rebooter.YesB : rebooter.NoB).PerformClick();
                }
                else if (form.GetType().Name == "MessageBoxForm") {
                    // The box text is kept only in a private field, so it is read by reflection;
                    // Refused compares the last text noted.
                    this.messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
                else if (form.Modal && form.AcceptButton != null) {
                    ((Button)form.AcceptButton).PerformClick();
                }
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Pumps messages so the timers, the answerer included, keep firing; after 15 seconds
            // it stops, and the final assert fails the test.
            while (!done() && clock.Elapsed.TotalSeconds < 15) {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        private static string Rom(params string[] scripts)
        {
            // A new GUID-named folder for each call keeps tests from seeing each other's files;
            // each script name becomes an empty file, and no names give an empty folder.
            string rom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            foreach (string script in scripts) {
                File.WriteAllText(Path.Combine(rom, script), "");
            }
            return rom;
        }

        // Shows Main with its list filled from the stand-in phones, one a line.
        private Main Phones(string phones)
        {
            File.WriteAllText(this.devices = Path.GetTempFileName(), phones);
            Environment.SetEnvironmentVariable("STUB_DEVICES", this.devices);
            Main main = MyProject.Forms.Main;
            main.Show();
            // Cleared so the wait counts only the rows added by the next tick. The expected count
            // is the number of newlines, e.g. two for "adb1 ...\nfb1 ...\n", and zero for an empty
            // string, which passes at once.
            main.DeviceList.Items.Clear();
            WaitFor(() => main.DeviceList.Items.Count == phones.Count(c => c == '\n'));
            return main;
        }

        // Selects the first phone when asked and presses Flash Rom.
        private XiaomiFastbootRomFlasher Press(string phones, bool select, string rom, bool exceptData = false)
        {
            Main main = this.Phones(phones);
            if (select) {
                // The next tick rebuilds the rows but selects again the one whose serial matches,
                // so this choice survives.
                main.DeviceList.Items[0].Selected = true;
            }
            XiaomiFastbootRomFlasher flasher = new XiaomiFastbootRomFlasher();
            flasher.Show();
            flasher.RomPath.Text = rom;
            flasher.AllDataR.Checked = exceptData;
            flasher.FlashB.PerformClick();
            return flasher;
        }

        private static string Row(Main main, int index)
        {
            // Joins the row's cells with '|', e.g. "fb1|fastboot|ginkgo" for serial, state and
            // model.
            return string.Join("|", main.DeviceList.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
        }

        private void Flashed(XiaomiFastbootRomFlasher flasher, string rom, string script)
        {
            // Waits for the first write to the log, then requires it to hold exactly one launch
            // line.
            WaitFor(() => File.ReadAllText(this.cmdLog) != "");
            Assert.Equal(rom + Run + script + "\n", File.ReadAllText(this.cmdLog));
            Assert.Equal(14, Directory.GetFiles(rom).Length);
            // The button must be enabled again and show its first label once flashing is over.
            Assert.True(flasher.FlashB.Enabled);
            Assert.Equal("Flash Rom", flasher.FlashB.Text);
        }

        private void Refused(XiaomiFastbootRomFlasher flasher, string message)
        {
            // Only the last box counts, since one test can raise several.
            Assert.Equal(message, this.messages.Last());
            Assert.Equal("", File.ReadAllText(this.cmdLog));
            Assert.True(flasher.FlashB.Enabled);
            // Main's device timer must be running again after the refusal.
            Assert.True(MyProject.Forms.Main.DeviceLoop.Enabled);
        }

        [Fact]
        public void MainListsAdbAndFastbootPhones()
        {
            Main main = this.Phones("adb1 device Redmi_Note_8\nfb1 fastboot ginkgo\n");
            // The adb state from the device file is shown with an "adb " prefix, while fastboot
            // rows show only "fastboot".
            Assert.Equal("adb1|adb device|Redmi_Note_8", Row(main, 0));
            Assert.Equal("fb1|fastboot|ginkgo", Row(main, 1));
            ListViewItem selected = main.DeviceList.Items[1];
            selected.Selected = true;
            // Every tick rebuilds the rows, so a new item object at index 1 shows a refresh has
            // run; the selection must carry over by serial.
            WaitFor(() => main.DeviceList.Items[1] != selected);
            Assert.True(main.DeviceList.Items[1].Selected);
        }

        [Fact]
        public void PickedFolderLandsInRomPath()
        {
            string rom = Rom();
            XiaomiFastbootRomFlasher flasher = new XiaomiFastbootRomFlasher();
            flasher.Show();
            // Set before the dialog opens, so the answerer's press of the accept button leaves
            // this path.
            flasher.RomPathDialoger.SelectedPath = rom;
            flasher.DialogB.PerformClick();
            Assert.Equal(rom, flasher.RomPath.Text);
        }

        [Fact]
        public void FlashAllRunsFlashAllOnFastbootPhone()
        {
            string rom = Rom("flash_all.bat");
            this.Flashed(this.Press("fb1 fastboot ginkgo\n", true, rom), rom, "flash_all.bat");
        }

        [Fact]
        public void FlashAllExceptDataRunsExceptStorage()
        {
            string rom = Rom("flash_all_except_storage.bat");
            // Passing true checks AllDataR, which here leads to the except-storage script.
            this.Flashed(this.Press("fb1 fastboot ginkgo\n", true, rom, true), rom, "flash_all_except_storage.bat");
        }

        [Fact]
        public void AdbPhoneIsRebootedOnYesAndLeftOnNo()
        {
            string rom = Rom("flash_all.bat");
            // rebootYes is still false, so the answerer presses No and the adb phone is refused.
            this.Refused(this.Press("adb1 device Redmi\n", true, rom), "Seems your device is adb device , in this mode you can't unlock the bootloader");
            this.rebootYes = true;
            this.Flashed(this.Press("adb1 device Redmi\n", true, rom), rom, "flash_all.bat");
            // After Yes, the device file must now list adb1 in the fastboot state.
            Assert.Equal("adb1 fastboot Redmi\n", File.ReadAllText(this.devices));
        }

        [Fact]
        public void UnauthorizedPhoneIsRefused()
        {
            this.Refused(this.Press("adb1 unauthorized x\n", true, Rom("flash_all.bat")), "Seems your device is unauthorized , in this mode you can't unlock the bootloader");
        }

        [Fact]
        public void FlashIsRefusedWithoutRomPhoneOrScript()
        {
            string fastboot = "fb1 fastboot ginkgo\n";
            // Each call changes one input from a working fastboot case: an empty path, a missing
            // folder, two phones, no selection, no phones, except-data without its scripts, and an
            // empty rom folder.
            this.Refused(this.Press(fastboot, true, ""), "Error, chose a rom");
            this.Refused(this.Press(fastboot, true, Rom() + "/missing"), "Error, the rom folder selected doesn't exist");
            this.Refused(this.Press(fastboot + "fb2 fastboot lavender\n", true, Rom()), "Please unplug all android devices connected to this pc except the device where you want to flash the factory image");
            this.Refused(this.Press(fastboot, false, Rom()), "No device selected, please choose a device!!!");
            this.Refused(this.Press("", false, Rom()), "No device detected, please connect a device!!!");
            this.Refused(this.Press(fastboot, true, Rom("flash_all.bat"), true), "Error, unable to find the flash_all_except_data.bat or flash_all_except_storage.bat");
            this.Refused(this.Press(fastboot, true, Rom()), "Unable to find flash_all.bat script, needed to flash the rom, please be sure you selected the right path");
        }
    }
}
