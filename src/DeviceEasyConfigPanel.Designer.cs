namespace BeldaVex
{
    partial class DeviceEasyConfigPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstruction = new System.Windows.Forms.Label();
            this.listViewConsumables = new System.Windows.Forms.ListView();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInstruction
            // 
            this.labelInstruction.Location = new System.Drawing.Point(10, 10);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(460, 30);
            this.labelInstruction.TabIndex = 0;
            this.labelInstruction.Text = "Drag and Drop Consumables on the Device below in order to configure the connected Device";
            // 
            // listViewConsumables
            // 
            this.listViewConsumables.Location = new System.Drawing.Point(10, 45);
            this.listViewConsumables.MultiSelect = false;
            this.listViewConsumables.Name = "listViewConsumables";
            this.listViewConsumables.Size = new System.Drawing.Size(460, 90);
            this.listViewConsumables.TabIndex = 1;
            this.listViewConsumables.View = System.Windows.Forms.View.List;
            this.listViewConsumables.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewConsumables_ItemDrag);
            // 
            // labelDevice
            // 
            this.labelDevice.AllowDrop = true;
            this.labelDevice.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDevice.Location = new System.Drawing.Point(150, 150);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(180, 90);
            this.labelDevice.TabIndex = 2;
            this.labelDevice.Text = "Electronic Indicator\n(drop a consumable here)";
            this.labelDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDevice.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDevice_DragDrop);
            this.labelDevice.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelDevice_DragEnter);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(10, 255);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(460, 20);
            this.labelStatus.TabIndex = 3;
            // 
            // DeviceEasyConfigPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelInstruction);
            this.Controls.Add(this.listViewConsumables);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.labelStatus);
            this.Name = "DeviceEasyConfigPanel";
            this.Size = new System.Drawing.Size(480, 380);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelInstruction;
        private System.Windows.Forms.ListView listViewConsumables;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.Label labelStatus;
    }
}
