// Stand-in for the Windows HID stack and the indicator devices on it.
// A device is plugged in while a file whose name holds its hardware id (such as
// "vid_0461&pid_0021.dev") lies in the folder named by the environment variable INDICATOR_DEVICES;
// the file's full path is the device path. Each line of the file is one feature report as hex
// bytes, the report id first. The clock report 0x05 is the device's own running clock: its line
// holds the clock's offset from UTC in minutes (Int16, little endian).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace HIDDevice
{
    public static class HidDevices
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const byte CLOCK_REPORT = 0x05;

        private static string Folder
        {
            get { return Environment.GetEnvironmentVariable("INDICATOR_DEVICES"); }
        }

        public static string[] GetDevicePaths()
        {
            return Directory.Exists(Folder) ? Directory.GetFiles(Folder) : new string[0];
        }

        /// <summary>
        /// Copies the device's report with the id in report[0] into report; false when the device
        /// is gone or has no such report.
        /// </summary>
        public static bool GetFeature(string path, byte[] report)
        {
            List<byte[]> reports = ReadReports(path);
            byte[] line = reports == null ? null : reports.Find(r => r[0] == report[0]);
            if (line == null)
                return false;
            if (report[0] == CLOCK_REPORT)
            {
                DateTime clock = DateTime.UtcNow.AddMinutes(BitConverter.ToInt16(line, 1));
                line = new byte[] { CLOCK_REPORT, (byte)clock.Hour, (byte)clock.Minute, (byte)clock.Second };
            }
            Array.Clear(report, 0, report.Length);
            Array.Copy(line, report, Math.Min(line.Length, report.Length));
            return true;
        }

        /// <summary>
        /// Replaces the device's report with the id in report[0] and saves the device file; false
        /// when the device is gone.
        /// </summary>
        public static bool SetFeature(string path, byte[] report)
        {
            List<byte[]> reports = ReadReports(path);
            if (reports == null)
                return false;
            reports.RemoveAll(r => r[0] == report[0]);
            reports.Add((byte[])report.Clone());
            File.WriteAllLines(path, reports.OrderBy(r => r[0]).Select(r => BitConverter.ToString(r).Replace('-', ' ')));
            return true;
        }

        private static List<byte[]> ReadReports(string path)
        {
            if (!File.Exists(path))
                return null;
            return File.ReadAllLines(path)
                .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(l => l.Length > 0)
                .Select(l => l.Select(b => Convert.ToByte(b, 16)).ToArray())
                .ToList();
        }

        /// <summary>
        /// While registered, a device file coming into or leaving the folder sends WM_DEVICECHANGE
        /// to the window on its own thread, as Windows would.
        /// </summary>
        public static IntPtr RegisterDeviceNotification(IntPtr window)
        {
            var watcher = new FileSystemWatcher();
            if (Directory.Exists(Folder))
            {
                watcher.Path = Folder;
                watcher.Created += (s, e) => { WaitUntilWritten(e.FullPath); Notify(window, DBT_DEVICEARRIVAL); };
                watcher.Deleted += (s, e) => Notify(window, DBT_DEVICEREMOVECOMPLETE);
                watcher.EnableRaisingEvents = true;
            }
            return GCHandle.ToIntPtr(GCHandle.Alloc(watcher));
        }

        public static void UnregisterDeviceNotification(IntPtr handle)
        {
            GCHandle watcher = GCHandle.FromIntPtr(handle);
            ((FileSystemWatcher)watcher.Target).Dispose();
            watcher.Free();
        }

        /// <summary>
        /// Windows announces a device once it answers; a file being copied in is announced once it
        /// holds its reports.
        /// </summary>
        private static void WaitUntilWritten(string path)
        {
            for (int i = 0; i < 50 && File.Exists(path) && new FileInfo(path).Length == 0; i++)
                Thread.Sleep(20);
        }

        private static void Notify(IntPtr window, int eventType)
        {
            Control control = Control.FromHandle(window);
            if (control == null || control.IsDisposed)
                return;
            control.BeginInvoke(new MethodInvoker(() =>
            {
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                wndProc.Invoke(control, new object[] { Message.Create(window, WM_DEVICECHANGE, (IntPtr)eventType, IntPtr.Zero) });
            }));
        }
    }
}
