/*
 * Dialog that shows the attached device's blink and beep flags and, when OK is clicked, writes
 * both back to it in one call. Cancel closes it without writing.
 */
using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// Whether the device blinks its LED and beeps at expiry.
    /// </summary>
    public partial class NotifySettingsForm : Form
    {
        /// <summary>
        /// Taken once when the form is created, so the dialog keeps whichever connection was
        /// attached at that moment.
        /// </summary>
        private IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;

        public NotifySettingsForm()
        {
            InitializeComponent();
            checkBoxBlink.Checked = connection.BlinkOnExpiry;
            checkBoxBeep.Checked = connection.BeepOnExpiry;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            connection.WriteNotify(checkBoxBlink.Checked, checkBoxBeep.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}
