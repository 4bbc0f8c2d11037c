/*
 * Shows which indicator is attached. LoadData names the generation from the connection's runtime
 * type and prints the serial number, firmware version and path the connection already holds. It
 * does not query the device, so it shows whatever the last load left.
 */
using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// The Info page: which device is attached.
    /// </summary>
    public partial class DeviceAboutPanel : UserControl
    {
        public DeviceAboutPanel()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;
            labelAbout.Text = String.Format(
                "Electronic Indicator {0}\n\nSerial number: {1}\nFirmware version: {2}\nDevice path: {3}",
                connection is IndicatorDeviceConnectionV2 ? "V2 (with clock)" : "V1",
                connection.SerialNumber, connection.FirmwareVersion, connection.DevicePath);
        }
    }
}
