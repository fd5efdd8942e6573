namespace TOOL_ALL_IN_ONE
{
    using System;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Main : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("DeviceList")]
        private System.Windows.Forms.ListView _DeviceList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("DeviceLoop")]
        private System.Windows.Forms.Timer _DeviceLoop;

        public Main()
        {
            base.Load += new System.EventHandler(this.Main_Load);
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
            this.components = new System.ComponentModel.Container();
            this.DeviceList = new System.Windows.Forms.ListView();
            this.DeviceLoop = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // DeviceList
            // 
            this.DeviceList.Columns.Add("Serial", 150);
            this.DeviceList.Columns.Add("State", 100);
            this.DeviceList.Columns.Add("Model", 100);
            this.DeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeviceList.FullRowSelect = true;
            this.DeviceList.HideSelection = false;
            this.DeviceList.MultiSelect = false;
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.TabIndex = 0;
            this.DeviceList.View = System.Windows.Forms.View.Details;
            // 
            // DeviceLoop
            // 
            this.DeviceLoop.Interval = 2000;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.DeviceList);
            this.Name = "Main";
            this.Text = "Main";
            this.ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.ListView DeviceList
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._DeviceList;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._DeviceList = value;
            }
        }

        internal virtual System.Windows.Forms.Timer DeviceLoop
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._DeviceLoop;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Tick = new System.EventHandler(this.DeviceLoop_Tick);
                System.Windows.Forms.Timer tmp = this._DeviceLoop;

                if ((tmp != null)) {
                    tmp.Tick -= value_Tick;
                }

                this._DeviceLoop = value;
                tmp = this._DeviceLoop;

                if ((tmp != null)) {
                    tmp.Tick += value_Tick;
                }
            }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Startloop();
        }

        public void Startloop()
        {
            this.DeviceLoop.Start();
        }

        public void Closeloop()
        {
            this.DeviceLoop.Stop();
        }

        private void DeviceLoop_Tick(object sender, EventArgs e)
        {
            string selectedSerial = "";
            if (this.DeviceList.SelectedItems.Count > 0) {
                selectedSerial = this.DeviceList.SelectedItems[0].Text;
            }
            this.DeviceList.Items.Clear();
            foreach (string line in this.RunTool("adb.exe", "devices -l").Split('\n')) {
                string[] words = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1 && !line.StartsWith("List of") && !line.StartsWith("*")) {
                    string model = Regex.Match(line, @"model:(\S+)").Groups[1].Value;
                    this.DeviceList.Items.Add(new ListViewItem(new string[] { words[0], "adb " + words[1], model })).Selected = words[0] == selectedSerial;
                }
            }
            foreach (string line in this.RunTool("fastboot.exe", "devices").Split('\n')) {
                string[] words = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1) {
                    string product = Regex.Match(this.RunTool("fastboot.exe", "-s " + words[0] + " getvar product"), @"product: *(\S+)").Groups[1].Value;
                    this.DeviceList.Items.Add(new ListViewItem(new string[] { words[0], "fastboot", product })).Selected = words[0] == selectedSerial;
                }
            }
        }

        internal string RunTool(string tool, string arguments)
        {
            ProcessStartInfo toolInfo = new ProcessStartInfo(Application.StartupPath + "/" + tool, arguments);
            toolInfo.UseShellExecute = false;
            toolInfo.CreateNoWindow = true;
            toolInfo.RedirectStandardOutput = true;
            toolInfo.RedirectStandardError = true;
            Process toolProcess = Process.Start(toolInfo);
            string output = toolProcess.StandardOutput.ReadToEnd() + toolProcess.StandardError.ReadToEnd();
            toolProcess.WaitForExit();
            return output;
        }

        public string ReadDeviceInfo(int column)
        {
            try {
                if (this.DeviceList.Items.Count == 0) {
                    return "nodevicef";
                }
                if (this.DeviceList.SelectedItems.Count == 0) {
                    return "nodevice";
                }
                return this.DeviceList.SelectedItems[0].SubItems[column - 1].Text;
            }
            catch (Exception) {
                return "Error";
            }
        }
    }
}
