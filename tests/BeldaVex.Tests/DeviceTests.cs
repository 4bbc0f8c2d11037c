/*
 * Tests the device connections and the main form against device files in a fresh temporary folder.
 * DeviceFolder creates the folder, points INDICATOR_DEVICES at it and copies in sample devices
 * from the devices folder of the test output; unplugging deletes a file. The connection tests call
 * ConnectDevice and LoadDeviceInformation directly and check values read from and written to the
 * files. The MainForm tests build the form over the folder and send it a device-removal message.
 * Dispose must run last, because it releases the program's device notifications, clears the
 * variable and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BeldaVex;
using HIDDevice;
using Xunit;

namespace BeldaVex.Tests
{
    /// <summary>
    /// A fresh INDICATOR_DEVICES folder with the given sample devices plugged in.
    /// </summary>
    sealed class DeviceFolder : IDisposable
    {
        public const string V1 = "vid_0461&pid_0020.dev";
        public const string V2 = "vid_0461&pid_0021.dev";
        /// <summary>
        /// A new random folder under the temp path for each instance, so each instance starts with
        /// only the devices it was given.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public DeviceFolder(params string[] devices)
        {
            Directory.CreateDirectory(folder);
            // The variable is process-wide and is set before any device is copied in, so every
            // connection created afterwards lists this folder.
            Environment.SetEnvironmentVariable("INDICATOR_DEVICES", folder);
            foreach (string device in devices)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", device), Path.Combine(folder, device));
        }

        public void Unplug(string device)
        {
            File.Delete(Path.Combine(folder, device));
        }

        public string Report(string device, int id)
        {
            // Reports are stored one per line as hex bytes, led by the two-digit report id, so id
            // 3 matches the line starting "03 ". Single throws if that line is missing or
            // repeated.
            return File.ReadAllLines(Path.Combine(folder, device)).Single(l => l.StartsWith(id.ToString("X2") + " "));
        }

        public void Dispose()
        {
            // This runs before the folder is deleted. While a notification stays registered, each
            // deleted device file is sent to the window as a removal.
            foreach (IndicatorDeviceConnectionV1 connection in new[] { Program.Connection, Program.ConnectionV2 })
                if (connection != null)
                    connection.UnRegisterDeviceNotification();
            Environment.SetEnvironmentVariable("INDICATOR_DEVICES", null);
            Directory.Delete(folder, true);
        }
    }

    public class DeviceTests
    {
        [Fact]
        public void ConnectionAttachesReadsEveryReportAndDetachesWhenUnplugged()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V1))
            {
                // The id is passed in upper case while the file name is lower case, and the
                // connection is expected to match it anyway.
                var connection = new IndicatorDeviceConnectionV1("VID_0461&PID_0020");
                int connected = 0, disconnected = 0;
                connection.DeviceConnected += (s, e) => connected++;
                connection.DeviceDisconnected += (s, e) => disconnected++;

                connection.ConnectDevice();
                connection.LoadDeviceInformation();
                Assert.True(connection.Attached);
                Assert.Equal("1.4", connection.FirmwareVersion);
                Assert.Equal(DeviceMode.Active, connection.Mode);
                Assert.Equal("EI100417", connection.SerialNumber);
                // 30 days in seconds: 30 × 24 × 3600 = 2,592,000.
                Assert.Equal(30 * 24 * 3600u, connection.LifeTime);
                Assert.Equal(new[] { 50, 10, 30 }, new[] { connection.GreenTreshold, connection.YellowTreshold, connection.StandbyMinutes });
                Assert.True(connection.BlinkOnExpiry);
                Assert.False(connection.BeepOnExpiry);

                // A second connect while the device is still present must not raise
                // DeviceConnected again.
                connection.ConnectDevice();
                Assert.Equal(1, connected);

                folder.Unplug(DeviceFolder.V1);
                // Removal is also noticed through ConnectDevice: with the file gone, the
                // connection detaches and raises DeviceDisconnected once.
                connection.ConnectDevice();
                Assert.False(connection.Attached);
                Assert.Equal(1, disconnected);
            }
        }

        [Fact]
        public void V2ConnectionTakesOnlyItsOwnDeviceAndReadsTheClock()
        {
            using (new DeviceFolder(DeviceFolder.V2))
            {
                // Each generation looks for its own id. Only the V2 file is present, so the V1
                // connection stays detached.
                var v1 = new IndicatorDeviceConnectionV1("VID_0461&PID_0020");
                var v2 = new IndicatorDeviceConnectionV2("VID_0461&PID_0021");
                v1.ConnectDevice();
                v2.ConnectDevice();
                v2.LoadDeviceInformation();

                Assert.False(v1.Attached);
                Assert.Equal("EI200829", v2.SerialNumber);
                // The sample V2 clock is expected to run two hours ahead of UTC.
                DateTime clock = DateTime.UtcNow.AddHours(2);
                int minutesApart = Math.Abs(clock.Hour * 60 + clock.Minute - (v2.ClockHours * 60 + v2.ClockMinutes));
                // Allows for the minute turning between the device read and this line, and for
                // midnight: 23:59 on the device against 00:00 here is 1439 minutes apart.
                Assert.True(minutesApart <= 1 || minutesApart == 1439);
            }
        }

        [Fact]
        public void WritesReachTheDeviceFileAndReadBack()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V1))
            {
                var connection = new IndicatorDeviceConnectionV1("VID_0461&PID_0020");
                connection.ConnectDevice();

                connection.WriteStandby(300);
                connection.WriteNotify(false, true);
                // 300 = 0x012C, stored low byte first after the report id.
                Assert.StartsWith("03 2C 01 00", folder.Report(DeviceFolder.V1, 3));
                Assert.StartsWith("04 02 00", folder.Report(DeviceFolder.V1, 4));
                Assert.Equal(300, connection.StandbyMinutes);
                Assert.True(connection.BeepOnExpiry && !connection.BlinkOnExpiry);

                folder.Unplug(DeviceFolder.V1);
                // With the file gone, a write throws IOException.
                Assert.Throws<IOException>(() => connection.WriteStandby(1));
            }
        }

        [Fact]
        public void MainFormStartsDisconnectedWithNoDevice()
        {
            using (new DeviceFolder())
            using (var form = new MainForm())
            {
                // Cell (1, 1) of the form's table holds the current page.
                Assert.IsType<DeviceDisconnectedPanel>(Table(form).GetControlFromPosition(1, 1));
                // Item 1 of the status strip shows the connection state, and item 0 shows the
                // firmware.
                Assert.Equal("Device is Disconnected", Status(form).Items[1].Text);
            }
        }

        [Fact]
        public void MainFormGoesFromConnectedToDisconnectedThroughADeviceMessage()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V2))
            using (var form = new MainForm())
            {
                Assert.IsType<DeviceInfoPanel>(Table(form).GetControlFromPosition(1, 1));
                Assert.Equal("Device is Connected", Status(form).Items[1].Text);
                Assert.Equal("Firmware 2.1", Status(form).Items[0].Text);
                Assert.Equal("Device", form.MainMenuStrip.Items[1].Text);

                folder.Unplug(DeviceFolder.V2);
                // Unplugging alone changes nothing here. The folder watcher's notice arrives
                // through BeginInvoke and needs a running message loop, so the removal message is
                // sent directly.
                DeviceRemoved(form);

                Assert.IsType<DeviceDisconnectedPanel>(Table(form).GetControlFromPosition(1, 1));
                Assert.Equal("Device is Disconnected", Status(form).Items[1].Text);
                Assert.Equal("", Status(form).Items[0].Text);
                // When disconnected, the firmware text is empty and the Device menu is removed,
                // leaving two top-level items.
                Assert.Equal(2, form.MainMenuStrip.Items.Count);
            }
        }

        [Fact]
        public void MainFormStaysConnectedWhileTheOtherGenerationIsAttached()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V1, DeviceFolder.V2))
            using (var form = new MainForm())
            {
                // With both generations attached, the form shows the V1 firmware.
                Assert.Equal("Firmware 1.4", Status(form).Items[0].Text);

                folder.Unplug(DeviceFolder.V1);
                DeviceRemoved(form);

                // Removing V1 leaves the form connected, now showing the V2 device.
                Assert.IsType<DeviceInfoPanel>(Table(form).GetControlFromPosition(1, 1));
                Assert.Equal("Device is Connected", Status(form).Items[1].Text);
                Assert.Equal("Firmware 2.1", Status(form).Items[0].Text);
                Assert.Equal("Device", form.MainMenuStrip.Items[1].Text);
            }
        }

        /// <summary>
        /// Sends the window the message Windows sends when a device is removed.
        /// </summary>
        private static void DeviceRemoved(Form form)
        {
            // WndProc is protected, so it is reached by reflection. 0x0219 with 0x8004 is the same
            // WM_DEVICECHANGE removal message that HidDevices posts.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, 0x0219, (IntPtr)0x8004, IntPtr.Zero) });
        }

        internal static TableLayoutPanel Table(Form form)
        {
            // Single assumes exactly one table and one status strip among the form's top-level
            // controls.
            return form.Controls.OfType<TableLayoutPanel>().Single();
        }

        internal static StatusStrip Status(Form form)
        {
            return form.Controls.OfType<StatusStrip>().Single();
        }
    }
}
