using System.Windows.Forms;

namespace BeldaVex
{
    /// <summary>
    /// Takes the place of the pages while no device is attached.
    /// </summary>
    public partial class DeviceDisconnectedPanel : UserControl
    {
        public DeviceDisconnectedPanel()
        {
            InitializeComponent();
        }
    }
}
