using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// Minutes without use before the device goes to standby. With no device attached the input
    /// and OK are disabled.
    /// </summary>
    public partial class StandByForm : Form
    {
        private IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;

        public StandByForm()
        {
            InitializeComponent();
            if (connection == null)
            {
                numericMinutes.Enabled = false;
                buttonOK.Enabled = false;
            }
            else
                numericMinutes.Value = connection.StandbyMinutes;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            connection.WriteStandby((int)numericMinutes.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
