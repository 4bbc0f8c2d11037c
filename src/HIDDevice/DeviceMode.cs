namespace HIDDevice
{
    /// <summary>
    /// The mode a device reports in byte 3 of its information report.
    /// </summary>
    public enum DeviceMode
    {
        Active = 0,
        Standby = 1
    }
}
