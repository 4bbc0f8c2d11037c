/*
 * Offers three fixed consumables, each list item carrying its lifetime as a TimeSpan in its Tag.
 * Dragging an item onto the device label copies that TimeSpan. Dropping it writes the lifetime in
 * seconds to the device, resending the green and yellow thresholds the connection currently holds.
 */
using System;
using System.Windows.Forms;
using HIDDevice;

namespace BeldaVex
{
    /// <summary>
    /// The Manual page: a consumable dropped on the device gives it that consumable's lifetime,
    /// with the thresholds the device already has.
    /// </summary>
    public partial class DeviceEasyConfigPanel : UserControl
    {
        private const String DEVICE_STATUS_CONFIGURED = "Your device is now configured";

        public DeviceEasyConfigPanel()
        {
            InitializeComponent();
            AddConsumable("Bottle", 30);
            AddConsumable("Injection", 28);
            AddConsumable("Potion", 14);
        }

        private void AddConsumable(string name, int days)
        {
            TimeSpan lifeTime = TimeSpan.FromDays(days);
            ListViewItem item = new ListViewItem(String.Format("{0} ({1})", name, lifeTime.ToUserFriendlyString()));
            // The Tag is the drag payload, and the drop target accepts only data of type TimeSpan,
            // so the Tag must stay one.
            item.Tag = lifeTime;
            listViewConsumables.Items.Add(item);
        }

        public void LoadData()
        {
            // LifeTime is in seconds and is read from the cached property, without asking the
            // device again.
            labelStatus.Text = "Lifetime on the device: " + TimeSpan.FromSeconds(Program.AttachedConnection.LifeTime).ToUserFriendlyString();
        }

        private void listViewConsumables_ItemDrag(object sender, ItemDragEventArgs e)
        {
            listViewConsumables.DoDragDrop(((ListViewItem)e.Item).Tag, DragDropEffects.Copy);
        }

        /// <summary>
        /// Only a consumable's lifetime is taken; anything else is refused.
        /// </summary>
        private void labelDevice_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TimeSpan)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void labelDevice_DragDrop(object sender, DragEventArgs e)
        {
            TimeSpan lifeTime = (TimeSpan)e.Data.GetData(typeof(TimeSpan));
            IndicatorDeviceConnectionV1 connection = Program.AttachedConnection;
            // The configuration report always carries the lifetime and both thresholds, so the
            // current thresholds are passed back unchanged. Example: Injection gives 28 × 86400 =
            // 2419200 seconds.
            connection.WriteConfiguration((uint)lifeTime.TotalSeconds, connection.GreenTreshold, connection.YellowTreshold);
            // The write ends with a full reread of the device, so this shows the lifetime the
            // device kept, not simply the dropped value.
            labelStatus.Text = String.Format("{0}: lifetime {1}", DEVICE_STATUS_CONFIGURED,
                TimeSpan.FromSeconds(connection.LifeTime).ToUserFriendlyString());
        }
    }
}
