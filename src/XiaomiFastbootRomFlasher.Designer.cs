namespace TOOL_ALL_IN_ONE
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using TOOL_ALL_IN_ONE.My;
    
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class XiaomiFastbootRomFlasher : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("DownloadChinaB")]
        private System.Windows.Forms.Button _DownloadChinaB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("AllDataR")]
        private System.Windows.Forms.RadioButton _AllDataR;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("AllR")]
        private System.Windows.Forms.RadioButton _AllR;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("LabelGuide")]
        private System.Windows.Forms.Label _LabelGuide;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("DownloadGlobalB")]
        private System.Windows.Forms.Button _DownloadGlobalB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("DialogB")]
        private System.Windows.Forms.Button _DialogB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("RomPath")]
        private System.Windows.Forms.TextBox _RomPath;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("FlashB")]
        private System.Windows.Forms.Button _FlashB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("RomPathDialoger")]
        private System.Windows.Forms.FolderBrowserDialog _RomPathDialoger;
        
        public XiaomiFastbootRomFlasher()
        {
            this.InitializeComponent();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing && this.components != null) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XiaomiFastbootRomFlasher));
            this.DownloadChinaB = new System.Windows.Forms.Button();
            this.AllDataR = new System.Windows.Forms.RadioButton();
            this.AllR = new System.Windows.Forms.RadioButton();
            this.LabelGuide = new System.Windows.Forms.Label();
            this.DownloadGlobalB = new System.Windows.Forms.Button();
            this.DialogB = new System.Windows.Forms.Button();
            this.RomPath = new System.Windows.Forms.TextBox();
            this.FlashB = new System.Windows.Forms.Button();
            this.RomPathDialoger = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // DownloadChinaB
            // 
            this.DownloadChinaB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DownloadChinaB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownloadChinaB.Location = new System.Drawing.Point(67, 175);
            this.DownloadChinaB.Name = "DownloadChinaB";
            this.DownloadChinaB.Size = new System.Drawing.Size(220, 25);
            this.DownloadChinaB.TabIndex = 56;
            this.DownloadChinaB.Text = "Download Factory Image China";
            this.DownloadChinaB.UseVisualStyleBackColor = true;
            // 
            // AllDataR
            // 
            this.AllDataR.AutoSize = true;
            this.AllDataR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllDataR.Location = new System.Drawing.Point(113, 232);
            this.AllDataR.Name = "AllDataR";
            this.AllDataR.Size = new System.Drawing.Size(137, 19);
            this.AllDataR.TabIndex = 54;
            this.AllDataR.Text = "Flash All except data";
            this.AllDataR.UseVisualStyleBackColor = true;
            // 
            // AllR
            // 
            this.AllR.AutoSize = true;
            this.AllR.Checked = true;
            this.AllR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllR.Location = new System.Drawing.Point(113, 207);
            this.AllR.Name = "AllR";
            this.AllR.Size = new System.Drawing.Size(71, 19);
            this.AllR.TabIndex = 53;
            this.AllR.TabStop = true;
            this.AllR.Text = "Flash All";
            this.AllR.UseVisualStyleBackColor = true;
            // 
            // LabelGuide
            // 
            this.LabelGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.LabelGuide.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabelGuide.Location = new System.Drawing.Point(2, 6);
            this.LabelGuide.Name = "LabelGuide";
            this.LabelGuide.Size = new System.Drawing.Size(349, 135);
            this.LabelGuide.TabIndex = 52;
            this.LabelGuide.Text = resources.GetString("LabelGuide.Text");
            this.LabelGuide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DownloadGlobalB
            // 
            this.DownloadGlobalB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DownloadGlobalB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownloadGlobalB.Location = new System.Drawing.Point(67, 144);
            this.DownloadGlobalB.Name = "DownloadGlobalB";
            this.DownloadGlobalB.Size = new System.Drawing.Size(220, 25);
            this.DownloadGlobalB.TabIndex = 51;
            this.DownloadGlobalB.Text = "Download Factory Image Global";
            this.DownloadGlobalB.UseVisualStyleBackColor = true;
            // 
            // DialogB
            // 
            this.DialogB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DialogB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DialogB.Location = new System.Drawing.Point(320, 257);
            this.DialogB.Name = "DialogB";
            this.DialogB.Size = new System.Drawing.Size(31, 23);
            this.DialogB.TabIndex = 59;
            this.DialogB.Text = "[...]";
            this.DialogB.UseVisualStyleBackColor = true;
            // 
            // RomPath
            // 
            this.RomPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RomPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RomPath.Location = new System.Drawing.Point(5, 257);
            this.RomPath.Name = "RomPath";
            this.RomPath.Size = new System.Drawing.Size(309, 22);
            this.RomPath.TabIndex = 58;
            // 
            // FlashB
            // 
            this.FlashB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlashB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlashB.Location = new System.Drawing.Point(100, 285);
            this.FlashB.Name = "FlashB";
            this.FlashB.Size = new System.Drawing.Size(150, 30);
            this.FlashB.TabIndex = 57;
            this.FlashB.Text = "Flash Rom";
            this.FlashB.UseVisualStyleBackColor = true;
            // 
            // XiaomiFastbootRomFlasher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 319);
            this.Controls.Add(this.DialogB);
            this.Controls.Add(this.RomPath);
            this.Controls.Add(this.FlashB);
            this.Controls.Add(this.DownloadChinaB);
            this.Controls.Add(this.AllDataR);
            this.Controls.Add(this.AllR);
            this.Controls.Add(this.LabelGuide);
            this.Controls.Add(this.DownloadGlobalB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XiaomiFastbootRomFlasher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "XiaomiFastbootRomFlasher";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        internal virtual System.Windows.Forms.Button DownloadChinaB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._DownloadChinaB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.DownloadChinaB_Click);
                System.Windows.Forms.Button tmp = this._DownloadChinaB;
                
                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }
                
                this._DownloadChinaB = value;
                tmp = this._DownloadChinaB;
                
                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }
        
        internal virtual System.Windows.Forms.RadioButton AllDataR
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._AllDataR;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AllDataR = value;
            }
        }
        
        internal virtual System.Windows.Forms.RadioButton AllR
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._AllR;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._AllR = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label LabelGuide
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._LabelGuide;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._LabelGuide = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button DownloadGlobalB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._DownloadGlobalB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.DownloadGlobalB_Click);
                System.Windows.Forms.Button tmp = this._DownloadGlobalB;
                
                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }
                
                this._DownloadGlobalB = value;
                tmp = this._DownloadGlobalB;
                
                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button DialogB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._DialogB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.DialogB_Click);
                System.Windows.Forms.Button tmp = this._DialogB;
                
                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }
                
                this._DialogB = value;
                tmp = this._DialogB;
                
                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }
        
        internal virtual System.Windows.Forms.TextBox RomPath
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._RomPath;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RomPath = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button FlashB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._FlashB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.FlashB_Click);
                System.Windows.Forms.Button tmp = this._FlashB;
                
                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }
                
                this._FlashB = value;
                tmp = this._FlashB;
                
                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }
        
        internal virtual System.Windows.Forms.FolderBrowserDialog RomPathDialoger
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._RomPathDialoger;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._RomPathDialoger = value;
            }
        }
        
        private void DialogB_Click(object sender, EventArgs e)
        {
            if (this.RomPathDialoger.ShowDialog() == DialogResult.OK)
            {
                this.RomPath.Text = this.RomPathDialoger.SelectedPath;
            }
        }
        
        private void DownloadChinaB_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.miui.com/shuaji-393.html");
        }
        
        private void DownloadGlobalB_Click(object sender, EventArgs e)
        {
            Process.Start("http://en.miui.com/a-234.html");
        }
        
        private void FlashB_Click(object sender, EventArgs e)
        {
            MyProject.Forms.Main.Closeloop();
            this.FlashB.Enabled = false;
            this.FlashB.Text = "Flashing...";
            if (this.RomPath.Text == "")
            {
                Interaction.MsgBox("Error, chose a rom");
                this.FlashB.Enabled = true;
                this.FlashB.Text = "Flash Rom";
                MyProject.Forms.Main.Startloop();
            }
            else if (!MyProject.Computer.FileSystem.DirectoryExists(this.RomPath.Text))
            {
                Interaction.MsgBox("Error, the rom folder selected doesn't exist");
                this.FlashB.Enabled = true;
                this.FlashB.Text = "Flash Rom";
                MyProject.Forms.Main.Startloop();
            }
            else if (MyProject.Forms.Main.DeviceList.Items.Count > 1)
            {
                Interaction.MsgBox("Please unplug all android devices connected to this pc except the device where you want to flash the factory image");
                this.FlashB.Enabled = true;
                this.FlashB.Text = "Flash Rom";
                MyProject.Forms.Main.Startloop();
            }
            else
            {
                string deviceSerial;
                string deviceState;
                string modelOfThePhone;
                string scriptForFlashing;
                string batFilePath;
                string bat;
                deviceSerial = MyProject.Forms.Main.ReadDeviceInfo(1);
                if (deviceSerial == "nodevice")
                {
                    Interaction.MsgBox("No device selected, please choose a device!!!");
                    this.FlashB.Enabled = true;
                    this.FlashB.Text = "Flash Rom";
                    MyProject.Forms.Main.Startloop();
                }
                else if (deviceSerial == "nodevicef")
                {
                    Interaction.MsgBox("No device detected, please connect a device!!!");
                    this.FlashB.Enabled = true;
                    this.FlashB.Text = "Flash Rom";
                    MyProject.Forms.Main.Startloop();
                }
                else if (deviceSerial == "Error")
                {
                    Interaction.MsgBox("Error");
                    this.FlashB.Enabled = true;
                    this.FlashB.Text = "Flash Rom";
                    MyProject.Forms.Main.Startloop();
                }
                else
                {
                    deviceState = MyProject.Forms.Main.ReadDeviceInfo(2);
                    if (deviceState == "adb offline" || deviceState == "adb unauthorized")
                    {
                        deviceState = new AdbState().Check(deviceSerial);
                    }
                    if (deviceState == "adb device" || deviceState == "adb recovery")
                    {
                        FastbootRebooter Reboot;
                        Reboot = new FastbootRebooter();
                        Reboot.ValueAssign(deviceSerial);
                        Reboot.ShowDialog();
                        if (Reboot.Chooser() == "no")
                        {
                            Interaction.MsgBox("Seems your device is " + deviceState + " , in this mode you can't unlock the bootloader");
                            this.FlashB.Enabled = true;
                            this.FlashB.Text = "Flash Rom";
                            MyProject.Forms.Main.Startloop();
                            return;
                        }
                    }
                    else
                    {
                        if (deviceState != "fastboot")
                        {
                            if (deviceState == "offline" || deviceState == "unauthorized" || deviceState == "sideload")
                            {
                                Interaction.MsgBox("Seems your device is " + deviceState + " , in this mode you can't unlock the bootloader");
                                this.FlashB.Enabled = true;
                                this.FlashB.Text = "Flash Rom";
                                MyProject.Forms.Main.Startloop();
                                return;
                            }
                            else
                            {
                                Interaction.MsgBox("Your phone is not in Adb or Fastboot mode");
                                this.FlashB.Enabled = true;
                                this.FlashB.Text = "Flash Rom";
                                MyProject.Forms.Main.Startloop();
                                return;
                            }
                        }
                    }
                    modelOfThePhone = MyProject.Forms.Main.ReadDeviceInfo(3);
                    if (string.IsNullOrEmpty(modelOfThePhone) || modelOfThePhone == "nodevicef" || modelOfThePhone == "nodevice" || modelOfThePhone == "Error")
                    {
                        Interaction.MsgBox("No device connected");
                        this.FlashB.Enabled = true;
                        this.FlashB.Text = "Flash Rom";
                        MyProject.Forms.Main.Startloop();
                        return;
                    }
                    else
                    {
                        scriptForFlashing = "flash_all.bat";
                        batFilePath = this.RomPath.Text;

                        if (this.AllR.Checked)
                        {
                            scriptForFlashing = "flash_all.bat";
                        }
                        else if (this.AllDataR.Checked)
                        {
                            if (MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/flash_all_except_data.bat"))
                            {
                                scriptForFlashing = "flash_all_except_data.bat";
                            }
                            else if (MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/flash_all_except_storage.bat"))
                            {
                                scriptForFlashing = "flash_all_except_storage.bat";
                            }
                            else
                            {
                                Interaction.MsgBox("Error, unable to find the flash_all_except_data.bat or flash_all_except_storage.bat");
                                this.FlashB.Enabled = true;
                                this.FlashB.Text = "Flash Rom";
                                MyProject.Forms.Main.Startloop();
                                return;
                            }
                        }
                        else if (MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/flash_all.bat"))
                        {
                            scriptForFlashing = "flash_all.bat";
                        }
                        else
                        {
                            Interaction.MsgBox("Error, unable to find the flash_all.bat");
                            this.FlashB.Enabled = true;
                            this.FlashB.Text = "Flash Rom";
                            MyProject.Forms.Main.Startloop();
                            return;
                        }

                        if (!(MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/adb.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/fastboot.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/AdbWinApi.dll") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/AdbWinUsbApi.dll") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/libwinpthread-1.dll") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/dmtracedump.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/etc1tool.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/hprof-conv.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/make_f2fs.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/mke2fs.conf") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/mke2fs.exe") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/source.properties") && MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/sqlite3.exe")))
                        {
                            try
                            {
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/adb.exe", (batFilePath ?? "") + "/adb.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/fastboot.exe", (batFilePath ?? "") + "/fastboot.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/AdbWinApi.dll", (batFilePath ?? "") + "/AdbWinApi.dll", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/AdbWinUsbApi.dll", (batFilePath ?? "") + "/AdbWinUsbApi.dll", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/libwinpthread-1.dll", (batFilePath ?? "") + "/libwinpthread-1.dll", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/dmtracedump.exe", (batFilePath ?? "") + "/dmtracedump.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/etc1tool.exe", (batFilePath ?? "") + "/etc1tool.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/hprof-conv.exe", (batFilePath ?? "") + "/hprof-conv.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/make_f2fs.exe", (batFilePath ?? "") + "/make_f2fs.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/mke2fs.conf", (batFilePath ?? "") + "/mke2fs.conf", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/mke2fs.exe", (batFilePath ?? "") + "/mke2fs.exe", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/source.properties", (batFilePath ?? "") + "/source.properties", true);
                                MyProject.Computer.FileSystem.CopyFile(Application.StartupPath + "/sqlite3.exe", (batFilePath ?? "") + "/sqlite3.exe", true);
                            }
                            catch (Exception)
                            {
                                Interaction.MsgBox("Error, unable to copy the platform tools to the rom folder");
                                this.FlashB.Enabled = true;
                                this.FlashB.Text = "Flash Rom";
                                MyProject.Forms.Main.Startloop();
                                return;
                            }
                        }
                        if (!MyProject.Computer.FileSystem.FileExists((batFilePath ?? "") + "/" + scriptForFlashing))
                        {
                            Interaction.MsgBox("Unable to find " + scriptForFlashing + " script, needed to flash the rom, please be sure you selected the right path");
                            this.FlashB.Enabled = true;
                            this.FlashB.Text = "Flash Rom";
                            MyProject.Forms.Main.Startloop();
                            return;
                        }
                        bat = "/ctitle Xiaomi Fastboot Rom Flasher & @echo off && " + scriptForFlashing;
                        ProcessStartInfo flashInfo = new ProcessStartInfo("cmd.exe", bat);
                        flashInfo.WorkingDirectory = batFilePath;
                        flashInfo.WindowStyle = ProcessWindowStyle.Normal;
                        Process.Start(flashInfo);
                        this.FlashB.Enabled = true;
                        this.FlashB.Text = "Flash Rom";
                        MyProject.Forms.Main.Startloop();
                    }
                }
            }
        }
    }
}
