using System;
using System.Windows.Forms;

namespace BeldaVex
{
    /// <summary>
    /// The Status page in a dialog of its own.
    /// </summary>
    public partial class DeviceInfoForm : Form
    {
        public DeviceInfoForm()
        {
            InitializeComponent();
        }

        private void DeviceInfoForm_Load(object sender, EventArgs e)
        {
            deviceInfoPanel.LoadData();
        }
    }
}
