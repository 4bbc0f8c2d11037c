namespace BeldaVex
{
    partial class NotifySettingsForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxBlink = new System.Windows.Forms.CheckBox();
            this.checkBoxBeep = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxBlink
            // 
            this.checkBoxBlink.Location = new System.Drawing.Point(12, 12);
            this.checkBoxBlink.Name = "checkBoxBlink";
            this.checkBoxBlink.Size = new System.Drawing.Size(270, 20);
            this.checkBoxBlink.TabIndex = 0;
            this.checkBoxBlink.Text = "Blink the LED at expiry";
            // 
            // checkBoxBeep
            // 
            this.checkBoxBeep.Location = new System.Drawing.Point(12, 38);
            this.checkBoxBeep.Name = "checkBoxBeep";
            this.checkBoxBeep.Size = new System.Drawing.Size(270, 20);
            this.checkBoxBeep.TabIndex = 1;
            this.checkBoxBeep.Text = "Beep at expiry";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(126, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(207, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // NotifySettingsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(294, 107);
            this.Controls.Add(this.checkBoxBlink);
            this.Controls.Add(this.checkBoxBeep);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotifySettingsForm";
            this.ShowInTaskbar = false;
            this.Text = "Notify Settings";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxBlink;
        private System.Windows.Forms.CheckBox checkBoxBeep;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
