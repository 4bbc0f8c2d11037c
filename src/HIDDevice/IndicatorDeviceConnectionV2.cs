/*
 * Adds the clock report to the device read. LoadDeviceInformation is virtual, so every load,
 * including the reread after each write, also fills ClockHours, ClockMinutes and ClockSeconds from
 * bytes 1 to 3 of report 0x05.
 */
namespace HIDDevice
{
    /// <summary>
    /// The second generation, which also has a clock.
    /// </summary>
    public class IndicatorDeviceConnectionV2 : IndicatorDeviceConnectionV1
    {
        protected const byte CLOCK_REPORT = 0x05;

        public IndicatorDeviceConnectionV2(string deviceId)
            : base(deviceId)
        {
        }

        public int ClockHours { get; private set; }
        public int ClockMinutes { get; private set; }
        public int ClockSeconds { get; private set; }

        public override void LoadDeviceInformation()
        {
            base.LoadDeviceInformation();
            byte[] clock = GetFeature(CLOCK_REPORT);
            ClockHours = clock[1];
            ClockMinutes = clock[2];
            ClockSeconds = clock[3];
        }
    }
}
