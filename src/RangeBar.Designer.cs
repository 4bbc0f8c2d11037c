namespace BeldaVex
{
    partial class RangeBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelOrange = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelRed = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelGreen = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelOrange);
            this.panelContent.Controls.Add(this.splitter2);
            this.panelContent.Controls.Add(this.panelRed);
            this.panelContent.Controls.Add(this.splitter1);
            this.panelContent.Controls.Add(this.panelGreen);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(4, 4);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(327, 35);
            this.panelContent.TabIndex = 0;
            this.panelContent.Resize += new System.EventHandler(this.panelContent_Resize);
            // 
            // panelOrange
            // 
            this.panelOrange.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelOrange.BackColor = System.Drawing.Color.Gold;
            this.panelOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOrange.Location = new System.Drawing.Point(103, 0);
            this.panelOrange.Name = "panelOrange";
            this.panelOrange.Size = new System.Drawing.Size(171, 35);
            this.panelOrange.TabIndex = 4;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(274, 0);
            this.splitter2.MinSize = 0;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 35);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // panelRed
            // 
            this.panelRed.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRed.BackColor = System.Drawing.Color.Crimson;
            this.panelRed.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRed.Location = new System.Drawing.Point(277, 0);
            this.panelRed.Name = "panelRed";
            this.panelRed.Size = new System.Drawing.Size(50, 35);
            this.panelRed.TabIndex = 2;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(100, 0);
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 35);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // panelGreen
            // 
            this.panelGreen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelGreen.BackColor = System.Drawing.Color.LimeGreen;
            this.panelGreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGreen.Location = new System.Drawing.Point(0, 0);
            this.panelGreen.Name = "panelGreen";
            this.panelGreen.Size = new System.Drawing.Size(100, 35);
            this.panelGreen.TabIndex = 0;
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // RangeBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContent);
            this.Name = "RangeBar";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(335, 43);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelOrange;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panelRed;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelGreen;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
