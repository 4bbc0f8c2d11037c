/*
 * Runs the app as a single instance and holds the app-wide device connections. Main tries to take
 * a named mutex. The first process runs the main form and releases the mutex when the message loop
 * ends. Any later process only posts a registered window message to all top-level windows and
 * exits. AttachedConnection picks whichever of the two stored connections reports an attached
 * device. GetTimeZone maps a clock reading to a system time zone by comparing it with the current
 * UTC time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

using HIDDevice;

namespace BeldaVex
{
    static class Program
    {
        private static IndicatorDeviceConnectionV1 deviceConnection = null;
        private static IndicatorDeviceConnectionV2 deviceConnectionV2 = null;
        private static MainForm mainForm;
    
        /// <summary>
        /// The name makes the mutex system-wide, so every launch refers to the same one; the true
        /// argument asks for ownership at creation, which only the first process gets.
        /// </summary>
        static Mutex mutex = new Mutex(true, "{C64F4B1C-ED0C-402d-8A6B-63469FC04F83}");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A zero timeout tests without waiting: it succeeds in the process that owns the mutex
            // and fails in any later one.
            if (mutex.WaitOne(TimeSpan.Zero, true))
            {               
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);                
                mainForm = new MainForm();
                Application.Run(mainForm);
                // Ownership is released only after Application.Run returns, so the mutex stays
                // held while the form is open.
                mutex.ReleaseMutex();
            }
            else
            {
                // find main window and show it
                NativeMethods.PostMessage(
                    (IntPtr)NativeMethods.HWND_BROADCAST,
                    NativeMethods.WM_SHOWME,
                    IntPtr.Zero,
                    IntPtr.Zero);
            }

        }

        public static void VisitLink(string url)
        {
            Process.Start(url);
        }

        /// <summary>
        /// Finds the zone whose base offset matches a given local clock time. Example: input
        /// 15:30:00 while UTC is 10:00:00 gives 330 minutes, so 5 h 30 min.
        /// </summary>
        public static TimeZoneInfo GetTimeZone(int Hours, int Minutes, int Seconds)
        {
            DateTime Now = DateTime.UtcNow;
            var Zones = TimeZoneInfo.GetSystemTimeZones();
            var offsetMinutes = (Hours - Now.Hour) * 60 + Minutes - Now.Minute;
            var secondsDifference = Seconds - Now.Second;

            // A difference crossing midnight is brought into the real offsets, -12 h to +14 h.
            if (offsetMinutes < -12 * 60) offsetMinutes += 24 * 60;
            if (offsetMinutes > 14 * 60) offsetMinutes -= 24 * 60;
            // Integer division and remainder keep the sign, so -210 minutes gives -3 h and -30
            // min, which matches how TimeSpan reports a -03:30 offset.
            var hoursDifference = offsetMinutes / 60;
            var minutesDifference = offsetMinutes % 60;

            // Only base offsets are compared, so daylight saving is ignored.
            var Matches = Zones.Where(t => ((t.BaseUtcOffset.Hours == hoursDifference) && (t.BaseUtcOffset.Minutes == minutesDifference)));

            // With no zone at this offset, the machine's own zone is returned.
            if (Matches.Count() > 0)
            {
                var Exact = Matches.Where(t => (t.BaseUtcOffset.Seconds == secondsDifference));
                // The seconds part decides only when it singles out one zone; otherwise the first
                // matching zone is returned.
                if (Exact.Count() == 1)
                    return Exact.ElementAt(0);
                else
                    return Matches.ElementAt(0);
            }
            else
                return TimeZoneInfo.Local;
        }

        public static IndicatorDeviceConnectionV1 Connection
        {
            get
            {
                return deviceConnection;
            }
            set
            {
                deviceConnection = value;
            }
        }

        /// <summary>
        /// The connection whose device is attached, the first generation first; null when none is.
        /// </summary>
        public static IndicatorDeviceConnectionV1 AttachedConnection
        {
            get
            {
                if (deviceConnection != null && deviceConnection.Attached)
                    return deviceConnection;
                if (deviceConnectionV2 != null && deviceConnectionV2.Attached)
                    return deviceConnectionV2;
                return null;
            }
        }

        public static IndicatorDeviceConnectionV2 ConnectionV2
        {
            get
            {
                return deviceConnectionV2;
            }
            set
            {
                deviceConnectionV2 = value;
            }
        }
    }

    /// <summary>
    /// Contains native methods we need for our hack
    /// </summary>
    class NativeMethods
    {
        public const int
            HWND_BROADCAST = 0xffff;

        public static readonly int
            WM_SHOWME = RegisterWindowMessage("WM_SHOWME");

        [DllImport("user32")]
        public static extern bool
            PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern int
            RegisterWindowMessage(string message);
    }
}
