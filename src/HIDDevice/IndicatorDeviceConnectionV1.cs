/*
 * Talks to one HID indicator through feature reports. ConnectDevice attaches by matching the
 * hardware id against the system's device paths and raises events on attach and detach.
 * LoadDeviceInformation reads four reports into cached properties. Each Write method builds a
 * report, sends it, then rereads everything, so the properties hold what the device stored. All
 * reads and writes go to DevicePath, the path found at attach, and a report the device does not
 * answer or take throws IOException.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace HIDDevice
{
    /// <summary>
    /// Connection to the indicator whose device path holds the given hardware id. The device is
    /// read and written through 16-byte feature reports, report[0] being the report id.
    /// </summary>
    public class IndicatorDeviceConnectionV1
    {
        protected const int REPORT_LENGTH = 16;
        protected const byte INFO_REPORT = 0x01;
        protected const byte CONFIGURATION_REPORT = 0x02;
        protected const byte STANDBY_REPORT = 0x03;
        protected const byte NOTIFY_REPORT = 0x04;

        private readonly string deviceId;
        /// <summary>
        /// IntPtr.Zero means no registration is held, so a second unregister call does nothing.
        /// </summary>
        private IntPtr notificationHandle = IntPtr.Zero;

        public event EventHandler DeviceConnected;
        public event EventHandler DeviceDisconnected;

        public IndicatorDeviceConnectionV1(string deviceId)
        {
            this.deviceId = deviceId;
        }

        public bool Attached { get; private set; }
        public string DevicePath { get; private set; }

        public string FirmwareVersion { get; private set; }
        public DeviceMode Mode { get; private set; }
        public string SerialNumber { get; private set; }
        /// <summary>Lifetime in seconds.</summary>
        public uint LifeTime { get; private set; }
        public int GreenTreshold { get; private set; }
        public int YellowTreshold { get; private set; }
        /// <summary>Minutes without use before standby; 0 is never.</summary>
        public int StandbyMinutes { get; private set; }
        public bool BlinkOnExpiry { get; private set; }
        public bool BeepOnExpiry { get; private set; }

        /// <summary>
        /// Has device changes sent to the window, then looks for a device already plugged in.
        /// </summary>
        public void RegisterDeviceNotification(IntPtr windowHandle)
        {
            notificationHandle = HidDevices.RegisterDeviceNotification(windowHandle);
            ConnectDevice();
        }

        public void UnRegisterDeviceNotification()
        {
            if (notificationHandle != IntPtr.Zero)
                HidDevices.UnregisterDeviceNotification(notificationHandle);
            notificationHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Attaches a matching device when none is attached, detaches the attached one when it is
        /// gone, else does nothing.
        /// </summary>
        public void ConnectDevice()
        {
            string[] paths = HidDevices.GetDevicePaths();
            if (!Attached)
            {
                // The match is a case-insensitive substring test, and the first matching path wins
                // if several match.
                DevicePath = paths.FirstOrDefault(p => p.IndexOf(deviceId, StringComparison.OrdinalIgnoreCase) >= 0);
                Attached = DevicePath != null;
                if (Attached && DeviceConnected != null)
                    DeviceConnected(this, EventArgs.Empty);
            }
            else if (!paths.Contains(DevicePath))
            {
                // This is reached only when the exact attached path has left the list. DevicePath
                // keeps the old path until the next attach search replaces it.
                Attached = false;
                if (DeviceDisconnected != null)
                    DeviceDisconnected(this, EventArgs.Empty);
            }
        }

        public virtual void LoadDeviceInformation()
        {
            byte[] info = GetFeature(INFO_REPORT);
            // Info report layout: byte 1 is the major and byte 2 the minor firmware version, byte
            // 3 is the mode, and bytes 4 to 11 hold the 8-character ASCII serial. For example,
            // bytes 2 and 5 give "2.5".
            FirmwareVersion = info[1] + "." + info[2];
            Mode = (DeviceMode)info[3];
            SerialNumber = Encoding.ASCII.GetString(info, 4, 8);

            byte[] configuration = GetFeature(CONFIGURATION_REPORT);
            // Configuration report layout: bytes 1 to 4 hold the lifetime in seconds in
            // BitConverter's byte order, byte 5 the green threshold and byte 6 the yellow
            // threshold.
            LifeTime = BitConverter.ToUInt32(configuration, 1);
            GreenTreshold = configuration[5];
            YellowTreshold = configuration[6];

            StandbyMinutes = BitConverter.ToUInt16(GetFeature(STANDBY_REPORT), 1);

            // Bit 0 is blink and bit 1 is beep, so a value of 3 sets both.
            byte flags = GetFeature(NOTIFY_REPORT)[1];
            BlinkOnExpiry = (flags & 1) != 0;
            BeepOnExpiry = (flags & 2) != 0;
        }

        public void WriteConfiguration(uint lifeTime, int greenTreshold, int yellowTreshold)
        {
            byte[] report = NewReport(CONFIGURATION_REPORT);
            BitConverter.GetBytes(lifeTime).CopyTo(report, 1);
            // Only the low byte is kept, so a threshold above 255 wraps; for example, 300 becomes
            // 44.
            report[5] = (byte)greenTreshold;
            report[6] = (byte)yellowTreshold;
            SetFeature(report);
        }

        public void WriteStandby(int minutes)
        {
            byte[] report = NewReport(STANDBY_REPORT);
            // The cast keeps the low 16 bits, so minutes above 65535 wrap.
            BitConverter.GetBytes((ushort)minutes).CopyTo(report, 1);
            SetFeature(report);
        }

        public void WriteNotify(bool blinkOnExpiry, bool beepOnExpiry)
        {
            byte[] report = NewReport(NOTIFY_REPORT);
            report[1] = (byte)((blinkOnExpiry ? 1 : 0) | (beepOnExpiry ? 2 : 0));
            SetFeature(report);
        }

        private static byte[] NewReport(byte id)
        {
            // The remaining bytes stay zero, so any field a write does not set reaches the device
            // as 0.
            byte[] report = new byte[REPORT_LENGTH];
            report[0] = id;
            return report;
        }

        protected byte[] GetFeature(byte id)
        {
            byte[] report = NewReport(id);
            // The report goes out holding only its id and comes back filled in place.
            if (!HidDevices.GetFeature(DevicePath, report))
                throw new IOException(String.Format("The device did not answer report {0:X2}.", id));
            return report;
        }

        /// <summary>
        /// Writes the report, then reads the device back so the properties hold what it kept.
        /// </summary>
        private void SetFeature(byte[] report)
        {
            if (!HidDevices.SetFeature(DevicePath, report))
                throw new IOException(String.Format("The device did not take report {0:X2}.", report[0]));
            // Because LoadDeviceInformation is virtual, each write is followed by four report
            // reads, or five on a second-generation connection.
            LoadDeviceInformation();
        }
    }
}
