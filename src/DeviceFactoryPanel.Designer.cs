namespace BeldaVex
{
    partial class DeviceFactoryPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHours = new System.Windows.Forms.Label();
            this.numericHours = new System.Windows.Forms.NumericUpDown();
            this.labelTresholds = new System.Windows.Forms.Label();
            this.rangeBar = new BeldaVex.RangeBar();
            this.buttonWrite = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).BeginInit();
            this.SuspendLayout();
            // 
            // labelHours
            // 
            this.labelHours.AutoSize = true;
            this.labelHours.Location = new System.Drawing.Point(10, 16);
            this.labelHours.Name = "labelHours";
            this.labelHours.TabIndex = 0;
            this.labelHours.Text = "Lifetime in hours:";
            // 
            // numericHours
            // 
            this.numericHours.Location = new System.Drawing.Point(130, 12);
            this.numericHours.Maximum = new decimal(new int[] { 596523, 0, 0, 0 });
            this.numericHours.Name = "numericHours";
            this.numericHours.Size = new System.Drawing.Size(100, 20);
            this.numericHours.TabIndex = 1;
            this.numericHours.ValueChanged += new System.EventHandler(this.numericHours_ValueChanged);
            // 
            // labelTresholds
            // 
            this.labelTresholds.AutoSize = true;
            this.labelTresholds.Location = new System.Drawing.Point(10, 50);
            this.labelTresholds.Name = "labelTresholds";
            this.labelTresholds.TabIndex = 2;
            this.labelTresholds.Text = "Green, yellow and red share of the lifetime (drag the edges):";
            // 
            // rangeBar
            // 
            this.rangeBar.Location = new System.Drawing.Point(6, 70);
            this.rangeBar.Name = "rangeBar";
            this.rangeBar.Size = new System.Drawing.Size(460, 43);
            this.rangeBar.TabIndex = 3;
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(10, 125);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(120, 26);
            this.buttonWrite.TabIndex = 4;
            this.buttonWrite.Text = "Write to device";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // DeviceFactoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelHours);
            this.Controls.Add(this.numericHours);
            this.Controls.Add(this.labelTresholds);
            this.Controls.Add(this.rangeBar);
            this.Controls.Add(this.buttonWrite);
            this.Name = "DeviceFactoryPanel";
            this.Size = new System.Drawing.Size(480, 380);
            ((System.ComponentModel.ISupportInitialize)(this.numericHours)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelHours;
        private System.Windows.Forms.NumericUpDown numericHours;
        private System.Windows.Forms.Label labelTresholds;
        private BeldaVex.RangeBar rangeBar;
        private System.Windows.Forms.Button buttonWrite;
    }
}
