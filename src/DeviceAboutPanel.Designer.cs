namespace BeldaVex
{
    partial class DeviceAboutPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAbout = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelAbout
            // 
            this.labelAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Padding = new System.Windows.Forms.Padding(10);
            this.labelAbout.TabIndex = 0;
            this.labelAbout.UseMnemonic = false;
            // 
            // DeviceAboutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAbout);
            this.Name = "DeviceAboutPanel";
            this.Size = new System.Drawing.Size(480, 380);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelAbout;
    }
}
