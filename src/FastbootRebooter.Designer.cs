namespace TOOL_ALL_IN_ONE
{
    using System;
    using TOOL_ALL_IN_ONE.My;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FastbootRebooter : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private string serial;
        private string choice = "no";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("QuestionL")]
        private System.Windows.Forms.Label _QuestionL;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("YesB")]
        private System.Windows.Forms.Button _YesB;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.Runtime.CompilerServices.AccessedThroughProperty("NoB")]
        private System.Windows.Forms.Button _NoB;

        public FastbootRebooter()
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
            this.QuestionL = new System.Windows.Forms.Label();
            this.YesB = new System.Windows.Forms.Button();
            this.NoB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // QuestionL
            // 
            this.QuestionL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.QuestionL.Location = new System.Drawing.Point(12, 9);
            this.QuestionL.Name = "QuestionL";
            this.QuestionL.Size = new System.Drawing.Size(260, 45);
            this.QuestionL.TabIndex = 0;
            this.QuestionL.Text = "Your device is in adb mode. Reboot it into fastboot mode?";
            this.QuestionL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // YesB
            // 
            this.YesB.Location = new System.Drawing.Point(50, 60);
            this.YesB.Name = "YesB";
            this.YesB.Size = new System.Drawing.Size(80, 25);
            this.YesB.TabIndex = 1;
            this.YesB.Text = "Yes";
            this.YesB.UseVisualStyleBackColor = true;
            // 
            // NoB
            // 
            this.NoB.Location = new System.Drawing.Point(154, 60);
            this.NoB.Name = "NoB";
            this.NoB.Size = new System.Drawing.Size(80, 25);
            this.NoB.TabIndex = 2;
            this.NoB.Text = "No";
            this.NoB.UseVisualStyleBackColor = true;
            // 
            // FastbootRebooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 97);
            this.Controls.Add(this.NoB);
            this.Controls.Add(this.YesB);
            this.Controls.Add(this.QuestionL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FastbootRebooter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FastbootRebooter";
            this.ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.Label QuestionL
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._QuestionL;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._QuestionL = value;
            }
        }

        internal virtual System.Windows.Forms.Button YesB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._YesB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.YesB_Click);
                System.Windows.Forms.Button tmp = this._YesB;

                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }

                this._YesB = value;
                tmp = this._YesB;

                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button NoB
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._NoB;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value_Click = new System.EventHandler(this.NoB_Click);
                System.Windows.Forms.Button tmp = this._NoB;

                if ((tmp != null)) {
                    tmp.Click -= value_Click;
                }

                this._NoB = value;
                tmp = this._NoB;

                if ((tmp != null)) {
                    tmp.Click += value_Click;
                }
            }
        }

        public void ValueAssign(string deviceSerial)
        {
            this.serial = deviceSerial;
        }

        public string Chooser()
        {
            return this.choice;
        }

        private void YesB_Click(object sender, EventArgs e)
        {
            MyProject.Forms.Main.RunTool("adb.exe", "-s " + this.serial + " reboot bootloader");
            this.choice = "yes";
            this.Close();
        }

        private void NoB_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
