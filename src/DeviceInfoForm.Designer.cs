namespace BeldaVex
{
    partial class DeviceInfoForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceInfoPanel = new BeldaVex.DeviceInfoPanel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // deviceInfoPanel
            // 
            this.deviceInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceInfoPanel.Name = "deviceInfoPanel";
            this.deviceInfoPanel.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(480, 26);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // DeviceInfoForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 226);
            this.Controls.Add(this.deviceInfoPanel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "Device Information";
            this.Load += new System.EventHandler(this.DeviceInfoForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private BeldaVex.DeviceInfoPanel deviceInfoPanel;
        private System.Windows.Forms.Button buttonOK;
    }
}
