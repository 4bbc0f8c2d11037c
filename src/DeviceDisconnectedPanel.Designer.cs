namespace BeldaVex
{
    partial class DeviceDisconnectedPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstruction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInstruction
            // 
            this.labelInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Padding = new System.Windows.Forms.Padding(20);
            this.labelInstruction.TabIndex = 0;
            this.labelInstruction.Text = "Connect your Device by connecting the USB cable to your device and the other end to your computer";
            this.labelInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceDisconnectedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelInstruction);
            this.Name = "DeviceDisconnectedPanel";
            this.Size = new System.Drawing.Size(500, 380);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelInstruction;
    }
}
