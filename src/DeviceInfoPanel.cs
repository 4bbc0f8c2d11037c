/*
 * Lists the attached device's settings as name/value rows. LoadData first rereads every report
 * from the device, then rebuilds the list, adding a clock row only for a second-generation
 * connection. The threshold rows turn percentages of the lifetime into the time left before
 * expiry.
 */
using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// The Status page: what the attached device is set to, read afresh on every load.
    /// </summary>
    public partial class DeviceInfoPanel : UserControl
    {
        public DeviceInfoPanel()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;
            // If the device does not answer a report, an IOException is thrown here, before the
            // list is cleared, so the old rows stay.
            connection.LoadDeviceInformation();
            TimeSpan lifeTime = TimeSpan.FromSeconds(connection.LifeTime);

            listViewStatus.Items.Clear();
            AddRow("Mode", connection.Mode.ToString());
            AddRow("Lifetime", lifeTime.ToUserFriendlyString());
            // The LED turns yellow when the green threshold's share of the lifetime is left, and
            // red when the yellow threshold's share is left.
            AddRow("LED turns yellow", BeforeExpiry(lifeTime, connection.GreenTreshold));
            AddRow("LED turns red", BeforeExpiry(lifeTime, connection.YellowTreshold));
            AddRow("Standby", connection.StandbyMinutes == 0 ? "Never" :
                String.Format("After {0} without use", TimeSpan.FromMinutes(connection.StandbyMinutes).ToUserFriendlyString()));
            AddRow("Blink at expiry", connection.BlinkOnExpiry ? "Yes" : "No");
            AddRow("Beep at expiry", connection.BeepOnExpiry ? "Yes" : "No");

            // The as-cast gives null for a first-generation connection, which has no clock row.
            IndicatorDeviceConnectionV2 connectionV2 = connection as IndicatorDeviceConnectionV2;
            if (connectionV2 != null)
            {
                TimeZoneInfo zone = Program.GetTimeZone(connectionV2.ClockHours, connectionV2.ClockMinutes, connectionV2.ClockSeconds);
                // TimeSpan custom formats carry no sign, so the sign comes from the comparison and
                // hh\:mm gives only the magnitude. For example, an offset of minus five and a half
                // hours shows as UTC-05:30.
                AddRow("Device clock", String.Format("{0:00}:{1:00}:{2:00} UTC{3}{4:hh\\:mm} {5}",
                    connectionV2.ClockHours, connectionV2.ClockMinutes, connectionV2.ClockSeconds,
                    zone.BaseUtcOffset < TimeSpan.Zero ? "-" : "+", zone.BaseUtcOffset, zone.Id));
            }
        }

        private static string BeforeExpiry(TimeSpan lifeTime, int percent)
        {
            // TotalSeconds is a double, so nothing is truncated before formatting. Example: a
            // 30-day lifetime with a threshold of 20 gives 2592000 × 20 / 100 = 518400 seconds,
            // six days before expiry.
            return TimeSpan.FromSeconds(lifeTime.TotalSeconds * percent / 100).ToUserFriendlyString() + " before expiry";
        }

        private void AddRow(string name, string value)
        {
            listViewStatus.Items.Add(new ListViewItem(new[] { name, value }));
        }
    }
}
