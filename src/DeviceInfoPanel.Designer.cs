namespace BeldaVex
{
    partial class DeviceInfoPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewStatus = new System.Windows.Forms.ListView();
            this.columnSetting = new System.Windows.Forms.ColumnHeader();
            this.columnValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewStatus
            // 
            this.listViewStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnSetting,
                this.columnValue});
            this.listViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStatus.FullRowSelect = true;
            this.listViewStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewStatus.Name = "listViewStatus";
            this.listViewStatus.TabIndex = 0;
            this.listViewStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnSetting
            // 
            this.columnSetting.Text = "Setting";
            this.columnSetting.Width = 130;
            // 
            // columnValue
            // 
            this.columnValue.Text = "Value";
            this.columnValue.Width = 330;
            // 
            // DeviceInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewStatus);
            this.Name = "DeviceInfoPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(480, 200);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listViewStatus;
        private System.Windows.Forms.ColumnHeader columnSetting;
        private System.Windows.Forms.ColumnHeader columnValue;
    }
}
