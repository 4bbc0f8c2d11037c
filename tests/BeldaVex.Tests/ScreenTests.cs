/*
 * Drives the program's pages and dialogs through their controls against sample device files.
 * Attach sets the program's two connections as MainForm does and loads the attached one; the
 * panels then read from Program.AttachedConnection. Controls are found by name, and protected
 * event methods such as OnClick or OnDragDrop are raised by reflection in place of real input.
 * Dialogs are modal, so AnswerDialog must be called before the action that opens one: its timer
 * ticks inside the dialog's modal loop and answers it. Tests check both what the screen shows and
 * the report lines written to the device file.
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
    public class ScreenTests
    {
        /// <summary>
        /// Attaches the plugged device as MainForm does on a device message.
        /// </summary>
        private static IndicatorDeviceConnectionV1 Attach()
        {
            // Both generations are connected. AttachedConnection then yields whichever one found
            // its device, and only that one loads its reports.
            Program.Connection = new IndicatorDeviceConnectionV1("VID_0461&PID_0020");
            Program.ConnectionV2 = new IndicatorDeviceConnectionV2("VID_0461&PID_0021");
            Program.Connection.ConnectDevice();
            Program.ConnectionV2.ConnectDevice();
            Program.AttachedConnection.LoadDeviceInformation();
            return Program.AttachedConnection;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single fails if the name is missing or appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises a control's event the way a click or a drag would.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calling the protected OnX method runs the same handlers that a real click or drag
            // would trigger.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static string StatusRow(string name)
        {
            // A fresh panel on each call reads the connection's current values, so it reflects
            // writes made earlier in the test.
            var panel = new DeviceInfoPanel();
            panel.LoadData();
            // Rows are matched by their first column; the second column holds the value shown.
            return Find<ListView>(panel, "listViewStatus").Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems[1].Text;
        }

        /// <summary>
        /// Answers the next dialog of type T, and with the given title if one is given, once its
        /// modal loop runs.
        /// </summary>
        private static void AnswerDialog<T>(Action<T> answer, string title = null) where T : Form
        {
            // A WinForms timer ticks only while a message loop runs. The dialog's own modal loop
            // provides one, because the call that opens the dialog blocks the test until the
            // dialog closes.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Without a title, any open form of type T matches, including the main form when T
                // is Form.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => title == null || f.Text == title);
                if (dialog == null)
                    return;
                // Disposed before answering, so that one dialog only is answered.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void StatusPageShowsTheDeviceSettingsAndClock()
        {
            using (new DeviceFolder(DeviceFolder.V2))
            {
                Attach();
                // The expected values are 60% and 20% of 14 days. 8.4 days is 8 days 9 hours 36
                // minutes, and 2.8 days is 2 days 19 hours 12 minutes, each cut to two units.
                Assert.Equal("14 days", StatusRow("Lifetime"));
                Assert.Equal("8 days 9 hours before expiry", StatusRow("LED turns yellow"));
                Assert.Equal("2 days 19 hours before expiry", StatusRow("LED turns red"));
                Assert.Equal("After 10 minutes without use", StatusRow("Standby"));
                Assert.Equal("Yes", StatusRow("Beep at expiry"));
                Assert.Contains("UTC+02:00", StatusRow("Device clock"));
            }
        }

        [Fact]
        public void InfoPageNamesTheDevice()
        {
            using (new DeviceFolder(DeviceFolder.V1))
            {
                IndicatorDeviceConnectionV1 connection = Attach();
                var panel = new DeviceAboutPanel();
                panel.LoadData();
                string text = Find<Label>(panel, "labelAbout").Text;
                Assert.Contains("Electronic Indicator V1", text);
                Assert.Contains("EI100417", text);
                Assert.Contains("1.4", text);
                // The device path is the full path of the sample file in the temporary folder.
                Assert.Contains(connection.DevicePath, text);
            }
        }

        [Fact]
        public void FactoryPageWritesLifetimeAndClampedThresholds()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V2))
            {
                IndicatorDeviceConnectionV1 connection = Attach();
                var panel = new DeviceFactoryPanel();
                panel.LoadData();
                var rangeBar = Find<RangeBar>(panel, "rangeBar");
                Find<NumericUpDown>(panel, "numericHours").Value = 48;
                // LifeTime is kept in seconds: 48 × 3600 = 172,800.
                Assert.Equal(48 * 3600, rangeBar.LifeTime);
                var toolTip = (ToolTip)typeof(RangeBar).GetField("toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rangeBar);
                // 19 hours 12 minutes is 40% of 48 hours.
                Assert.Contains("19 hours 12 minutes", toolTip.GetToolTip(Find<Panel>(rangeBar, "panelGreen")));

                rangeBar.GreenTreshold = 60;
                rangeBar.YellowTreshold = 20;
                Raise(Find<Button>(panel, "buttonWrite"), "OnClick", EventArgs.Empty);
                // Report 2 holds the lifetime as four bytes, low byte first: 172,800 = 0x0002A300
                // gives 00 A3 02 00. Then come 0x3C = 60 and 0x14 = 20.
                Assert.StartsWith("02 00 A3 02 00 3C 14", folder.Report(DeviceFolder.V2, 2));
                // Read back through a fresh status panel, 172,800 seconds shows as 2 days.
                Assert.Equal("2 days", StatusRow("Lifetime"));

                rangeBar.GreenTreshold = 95;
                Raise(Find<Button>(panel, "buttonWrite"), "OnClick", EventArgs.Empty);
                // The bar clamps 95 to 90 before the write, so the device receives 90.
                Assert.Equal(90, connection.GreenTreshold);
            }
        }

        [Fact]
        public void ManualPageTakesADroppedConsumableAndRefusesAnythingElse()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V2))
            {
                Attach();
                var panel = new DeviceEasyConfigPanel();
                panel.LoadData();
                var device = Find<Label>(panel, "labelDevice");
                var text = new DragEventArgs(new DataObject("Injection"), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Raise(device, "OnDragEnter", text);
                // Plain text is refused: the label leaves Effect at None.
                Assert.Equal(DragDropEffects.None, text.Effect);

                ListViewItem injection = Find<ListView>(panel, "listViewConsumables").Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("Injection"));
                // The drag carries the list item's Tag as its data.
                var drop = new DragEventArgs(new DataObject(injection.Tag), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Raise(device, "OnDragEnter", drop);
                // Enter is raised before drop, as in a real drag, and the accepted drag ends with
                // Effect set to Copy.
                Raise(device, "OnDragDrop", drop);
                Assert.Equal(DragDropEffects.Copy, drop.Effect);
                // 0x0024EA00 = 2,419,200 seconds, which is 28 days, written with thresholds 60 and
                // 20.
                Assert.StartsWith("02 00 EA 24 00 3C 14", folder.Report(DeviceFolder.V2, 2));
                Assert.Contains("now configured", Find<Label>(panel, "labelStatus").Text);
            }
        }

        [Fact]
        public void MainFormShowsTheErrorWhenTheDeviceCannotBeRead()
        {
            // The folder is created empty, and the V1 sample is then copied in under the V2 file
            // name.
            using (new DeviceFolder())
            {
                // A second-generation device that does not answer the clock report.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices", DeviceFolder.V1),
                    Path.Combine(Environment.GetEnvironmentVariable("INDICATOR_DEVICES"), DeviceFolder.V2));
                bool errorShown = false;
                // Matched by title, since with T as Form any open form would otherwise be taken.
                AnswerDialog<Form>(dialog =>
                {
                    errorShown = true;
                    dialog.Close();
                }, "An error occured");
                // Building MainForm with this device shows the error dialog modally, and its loop
                // lets the timer close it. The form then holds the disconnected page.
                using (var form = new MainForm())
                    Assert.IsType<DeviceDisconnectedPanel>(DeviceTests.Table(form).GetControlFromPosition(1, 1));
                Assert.True(errorShown);
            }
        }

        [Fact]
        public void StandbyDialogWritesAndMainFormReloadsTheStatusPageOnOK()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V2))
            using (var form = new MainForm())
            {
                // Set up before PerformClick, which blocks in ShowDialog until the answer clicks
                // OK.
                AnswerDialog<StandByForm>(dialog =>
                {
                    Find<NumericUpDown>(dialog, "numericMinutes").Value = 15;
                    Raise(Find<Button>(dialog, "buttonOK"), "OnClick", EventArgs.Empty);
                });
                DeviceMenu(form, "Standby Settings..").PerformClick();

                // 15 = 0x0F, low byte first.
                Assert.StartsWith("03 0F 00", folder.Report(DeviceFolder.V2, 3));
                var page = (DeviceInfoPanel)DeviceTests.Table(form).GetControlFromPosition(1, 1);
                // The page is fetched again after OK, and its row must show the newly written
                // value.
                Assert.Contains(Find<ListView>(page, "listViewStatus").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "After 15 minutes without use");
            }
        }

        [Fact]
        public void StandbyDialogFromTheFirmwareLabelWithNoDeviceIsDisabled()
        {
            using (new DeviceFolder())
            using (var form = new MainForm())
            {
                bool inputEnabled = true, okEnabled = true;
                AnswerDialog<StandByForm>(dialog =>
                {
                    inputEnabled = Find<NumericUpDown>(dialog, "numericMinutes").Enabled;
                    okEnabled = Find<Button>(dialog, "buttonOK").Enabled;
                    // Closed here, or ShowDialog would not return.
                    dialog.Close();
                });
                // The firmware label in the status strip also opens the standby dialog. With no
                // device, the dialog's input and OK start disabled.
                DeviceTests.Status(form).Items[0].PerformClick();
                Assert.False(inputEnabled);
                Assert.False(okEnabled);
            }
        }

        [Fact]
        public void NotifyDialogWritesTheFlags()
        {
            using (var folder = new DeviceFolder(DeviceFolder.V2))
            using (var form = new MainForm())
            {
                AnswerDialog<NotifySettingsForm>(dialog =>
                {
                    Find<CheckBox>(dialog, "checkBoxBlink").Checked = false;
                    Raise(Find<Button>(dialog, "buttonOK"), "OnClick", EventArgs.Empty);
                });
                DeviceMenu(form, "Notify Settings..").PerformClick();
                // Expects the same report 4 bytes as the V1 write with blink off and beep on.
                Assert.StartsWith("04 02 00", folder.Report(DeviceFolder.V2, 4));
                Assert.Equal("No", StatusRow("Blink at expiry"));
            }
        }

        [Fact]
        public void AboutDialogTakesItsTextsFromTheAssembly()
        {
            using (var about = new AboutForm())
            {
                Assert.Equal("Electronic Indicator", Find<Label>(about, "labelProduct").Text);
                Assert.Equal("Version 1.0.0.0", Find<Label>(about, "labelVersion").Text);
                Assert.Equal("Copyright © 2026 BeldaVex", Find<Label>(about, "labelCopyright").Text);
            }
        }

        private static ToolStripItem DeviceMenu(Form form, string text)
        {
            // Items[1] is the Device menu while a device is attached. Item texts are matched
            // exactly, trailing dots included.
            var device = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
            return device.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }
    }
}
