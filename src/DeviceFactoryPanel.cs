using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// The Factory page: the lifetime in hours and the thresholds, written to the device together.
    /// </summary>
    public partial class DeviceFactoryPanel : UserControl
    {
        public DeviceFactoryPanel()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;
            numericHours.Value = connection.LifeTime / 3600;
            rangeBar.GreenTreshold = connection.GreenTreshold;
            rangeBar.YellowTreshold = connection.YellowTreshold;
        }

        /// <summary>
        /// The bar's lifetime follows the hours, so its tooltips give the real durations.
        /// </summary>
        private void numericHours_ValueChanged(object sender, EventArgs e)
        {
            rangeBar.LifeTime = (int)numericHours.Value * 3600;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            Program.AttachedConnection.WriteConfiguration((uint)numericHours.Value * 3600, rangeBar.GreenTreshold, rangeBar.YellowTreshold);
            LoadData();
        }
    }
}
