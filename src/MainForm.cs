/*
 * Main window for two HID indicator connections, which differ only in their USB vendor/product id
 * strings. It shows one content panel in cell (1,1) of tableLayoutPanel1, chosen by which of four
 * radio buttons is checked, and swaps in a disconnected panel while neither connection is
 * attached. Windows device-change messages reach WndProc, which asks both connections to
 * reconnect. Their DeviceConnected and DeviceDisconnected events are marshalled onto the UI
 * thread; the handlers update the status strip, Device menu and buttons, then rerun the checked
 * button's ShowHide method. Notification registration in the constructor is paired with
 * unregistration in FormClosing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using HIDDevice;
namespace BeldaVex
{
    public class MainForm : Form
    {
        private const String INSTRUCTION_IDLE = "Connect your Device by connecting the USB cable to your device and the other end to your computer";
        private const String INSTRUCTION_CONNECTED = "Drag and Drop Consumables on the Device below in order to configure the connected Device";
        /// <summary>
        /// Texts written into toolStripDeviceStatus by the constructor and the connection handlers.
        /// </summary>
        private const String DEVICE_STATUS_CONNECTED = "Device is Connected";
        private const String DEVICE_STATUS_DISCONNECTED = "Device is Disconnected";
        private const String DEVICE_STATUS_CONFIGURED = "Your device is now configured";
        private const String DEVICE_STATUS_CONFIGURING = "Configuring Device, Please Wait...";
        private const String DEVICE_STATUS_LOCATING = "Locating Device, Please Wait...";
        private const String USER_STATUS_CONNECTED = "{0} is connected";
        private const String ERROR_CAPTION = "An error occured";

        /// <summary>
        /// Standard Win32 values: the message id compared with m.Msg in WndProc and the
        /// device-change event codes compared with its WParam.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_CONFIGCHANGED = 0x0018;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVEPENDING = 0x8003;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Each panel is created once per form and reused, so it is only moved in and out of cell
        /// (1,1), never recreated. LoadData is called on it each time it is shown or refreshed.
        /// </summary>
        private DeviceInfoPanel devicePanel = new DeviceInfoPanel();
        private DeviceAboutPanel deviceAboutPanel = new DeviceAboutPanel();
        private DeviceFactoryPanel factoryPanel = new DeviceFactoryPanel();
        private DeviceEasyConfigPanel configPanel = new DeviceEasyConfigPanel();
        private DeviceDisconnectedPanel deviceDisconnectedPanel = new DeviceDisconnectedPanel();

        /// <summary>
        /// The Device menu is built here rather than in the designer because it is inserted into
        /// menuStrip1 only while a device is attached and removed again on disconnect.
        /// </summary>
        private ToolStripMenuItem deviceMenuItem = new ToolStripMenuItem("Device");
        private ToolStripMenuItem deviceInfoMenuItem = new ToolStripMenuItem("Device Information..");
        private ToolStripMenuItem deviceStandbyMenuItem = new ToolStripMenuItem("Standby Settings..");
        private ToolStripMenuItem deviceNotifyMenuItem = new ToolStripMenuItem("Notify Settings..");

        private LinkLabel.Link link = new LinkLabel.Link();

        public MainForm()
        {
            // Must run first, since every designer field used below is still null until it has
            // run.
            InitializeComponent();
            this.DoubleBuffered = true;
            // DoubleBuffered is protected on Control, so it can only be set on the child table
            // through the reflection helper below.
            SetDoubleBuffered(tableLayoutPanel1);

            toolStripDeviceStatus.Text = DEVICE_STATUS_DISCONNECTED;
            
            // Clicking the firmware label in the status strip opens the same standby dialog as the
            // Device menu entry.
            toolStripStatusFirmware.Click +=new EventHandler(deviceStandbyMenuItem_Click);
            deviceStandbyMenuItem.Click += new EventHandler(deviceStandbyMenuItem_Click);
            deviceInfoMenuItem.Click += new EventHandler(deviceInfoMenuItem_Click);
            deviceNotifyMenuItem.Click += new EventHandler(deviceNotifyMenuItem_Click);
            
            deviceMenuItem.DropDownItems.Add(deviceInfoMenuItem);
            deviceMenuItem.DropDownItems.Add(deviceStandbyMenuItem);            
            deviceMenuItem.DropDownItems.Add(deviceNotifyMenuItem);

            // Both connections are stored in static fields on Program and share the same two
            // handlers. Those handlers therefore check the attached state of both connections, not
            // only the sender's.
            Program.Connection = new IndicatorDeviceConnectionV1("VID_0461&PID_0020");
            Program.Connection.DeviceConnected += Connection_DeviceConnected;
            Program.Connection.DeviceDisconnected += Connection_DeviceDisconnected;
                        
            Program.ConnectionV2 = new IndicatorDeviceConnectionV2("VID_0461&PID_0021");
            Program.ConnectionV2.DeviceConnected += Connection_DeviceConnected;
            Program.ConnectionV2.DeviceDisconnected += Connection_DeviceDisconnected;
            
            // Setting Checked raises CheckedChanged, which shows the disconnected panel while no
            // device is attached yet; a device found below shows the info panel through
            // Connection_DeviceConnected.
            menuButtonStatus.Checked = true;
            // Register Notification Manager
            Program.Connection.RegisterDeviceNotification(this.Handle);
            // Reading this.Handle forces the window handle to exist so both connections can
            // register with it; MainForm_FormClosing calls the matching unregister methods.
            Program.ConnectionV2.RegisterDeviceNotification(this.Handle);
        }

        #region Child Panel Utility Functions

        /// <summary>
        /// Only Show == true does anything. If the disconnected panel already fills the cell
        /// nothing changes; otherwise the current occupant is removed and the disconnected panel is
        /// docked to fill and spans four rows.
        /// </summary>
        protected void ShowHideDisconnectedPanel(bool Show) {
            
            var ctrl = tableLayoutPanel1.GetControlFromPosition(1, 1);
            if (Show && !(ctrl is DeviceDisconnectedPanel)) {
                tableLayoutPanel1.Controls.Remove(tableLayoutPanel1.GetControlFromPosition(1, 1));
                deviceDisconnectedPanel.Dock = DockStyle.Fill;
                tableLayoutPanel1.Controls.Add(deviceDisconnectedPanel, 1, 1);
                tableLayoutPanel1.SetRowSpan(deviceDisconnectedPanel, 4);
            }
        }

        /// <summary>
        /// Shared pattern of the four ShowHide methods. With no connection attached, the
        /// disconnected panel is shown regardless of Show. If this method's panel is already in the
        /// cell, it is only reloaded; this happens even when Show is false. Otherwise the cell is
        /// emptied, and the panel is added only when Show is true. Unlike the other panels, the
        /// info panel is docked to the top rather than filling the cell.
        /// </summary>
        protected void ShowHideInfoPanel(bool Show)
        {
            // Device not Connected - show disconnected panel
            if (!Program.Connection.Attached && !Program.ConnectionV2.Attached) {
                ShowHideDisconnectedPanel(true);
                return;
            }

            // Check if this form is already loaded, if so refresh
            if (tableLayoutPanel1.GetControlFromPosition(1, 1) is DeviceInfoPanel)
            {
                devicePanel.LoadData();
                return;
            }

            tableLayoutPanel1.Controls.Remove(tableLayoutPanel1.GetControlFromPosition(1,1));
            if (Show)
            {
                devicePanel.Dock = DockStyle.Top;
                tableLayoutPanel1.Controls.Add(devicePanel, 1, 1);
                tableLayoutPanel1.SetRowSpan(devicePanel, 4);
                devicePanel.LoadData();
            }
        }

        /// <summary>
        /// Returns without change inside a Terminal Server session. Otherwise it sets the
        /// non-public instance property DoubleBuffered on the given control through reflection.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control c)
        {
            if (System.Windows.Forms.SystemInformation.TerminalServerSession) return;

            System.Reflection.PropertyInfo aProp = typeof(System.Windows.Forms.Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            aProp.SetValue(c, true, null);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child windows
                // bottom-to-top in one double-buffered pass.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Same check/refresh/swap sequence as ShowHideInfoPanel, filling the cell with the about
        /// panel. Its Dock is set even when Show is false.
        /// </summary>
        protected void ShowHideDeviceAboutPanel(bool Show)
        {
            // Device not Connected - show disconnected panel
            if (!Program.Connection.Attached && !Program.ConnectionV2.Attached)
            {
                ShowHideDisconnectedPanel(true);
                return;
            }

            // Check if this form is already loaded, if so refresh
            if (tableLayoutPanel1.GetControlFromPosition(1, 1) is DeviceAboutPanel)
            {
                deviceAboutPanel.LoadData();
                return;
            }

            tableLayoutPanel1.Controls.Remove(tableLayoutPanel1.GetControlFromPosition(1, 1));

            deviceAboutPanel.Dock = DockStyle.Fill;
            if (Show)
            {
                tableLayoutPanel1.Controls.Add(deviceAboutPanel, 1, 1);
                tableLayoutPanel1.SetRowSpan(deviceAboutPanel, 4);

                deviceAboutPanel.LoadData();
            }
        }

        /// <summary>
        /// Same sequence for the factory panel.
        /// </summary>
        protected void ShowHideFactoryPanel(bool Show)
        {
            // Device not Connected - show disconnected panel
            if (!Program.Connection.Attached && !Program.ConnectionV2.Attached) {
                ShowHideDisconnectedPanel(true);
                return;
            }
            
            // Check if this form is already loaded, if so refresh
            if (tableLayoutPanel1.GetControlFromPosition(1, 1) is DeviceFactoryPanel)
            {
                factoryPanel.LoadData();
                return;
            }

            tableLayoutPanel1.Controls.Remove(tableLayoutPanel1.GetControlFromPosition(1, 1));

            factoryPanel.Dock = DockStyle.Fill;
            if (Show)
            {
                tableLayoutPanel1.Controls.Add(factoryPanel, 1, 1);
                tableLayoutPanel1.SetRowSpan(factoryPanel, 4);

                factoryPanel.LoadData();
            }
        }

        /// <summary>
        /// Same sequence for the easy-config panel, which the manual radio button selects.
        /// </summary>
        protected void ShowHideManualPanel(bool Show)
        {
            // Device not Connected - show disconnected panel
            if (Program.Connection.Attached == false && Program.ConnectionV2.Attached == false) {
                ShowHideDisconnectedPanel(true);
                return;
            }
            
            // Check if this form is already loaded, if so refresh
            if (tableLayoutPanel1.GetControlFromPosition(1, 1) is DeviceEasyConfigPanel)
            {
                configPanel.LoadData();
                return;
            }

            tableLayoutPanel1.Controls.Remove(tableLayoutPanel1.GetControlFromPosition(1, 1));

            configPanel.Dock = DockStyle.Fill;
            if (Show)
            {
                tableLayoutPanel1.Controls.Add(configPanel, 1, 1);
                tableLayoutPanel1.SetRowSpan(configPanel, 4);

                configPanel.LoadData();
            }

        }

        #endregion

        #region Device Menu Event Handlers
        /// <summary>
        /// Each dialog is created per click and disposed by the using block once ShowDialog
        /// returns.
        /// </summary>
        private void deviceInfoMenuItem_Click(object sender, EventArgs e)
        {
            using (DeviceInfoForm form = new DeviceInfoForm()) {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this.ParentForm);
            }
        }

        private void deviceNotifyMenuItem_Click(object sender, EventArgs e) {
            using (NotifySettingsForm form = new NotifySettingsForm()) {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// The info panel's data is reloaded only when the standby dialog closes with OK, and this
        /// happens whether or not that panel is currently in the cell.
        /// </summary>
        private void deviceStandbyMenuItem_Click(object sender, EventArgs e) {
            using (StandByForm form = new StandByForm()) {
                form.StartPosition = FormStartPosition.CenterParent;
                if (form.ShowDialog(this.ParentForm) == DialogResult.OK) {
                    // Refresh Data
                    devicePanel.LoadData();
                }
            }
        }
        #endregion

        #region WndProc

        /// <summary>
        /// Any of the four device-change codes makes both connections retry ConnectDevice, V1
        /// first, whether the event was an arrival or a removal. Every message, handled or not,
        /// still goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:                    
                    // The WParam value identifies what is occurring.
                    switch ((int)m.WParam)
                    {
                        case DBT_DEVICEARRIVAL:
                        case DBT_DEVICEREMOVEPENDING:
                        case DBT_DEVICEREMOVECOMPLETE:
                        case DBT_CONFIGCHANGED:
                            // A device change was detected, try to connect our devices
                            Program.Connection.ConnectDevice();
                            Program.ConnectionV2.ConnectDevice();
                            break;
                    }
                    break;
            }

            // When the message equals NativeMethods.WM_SHOWME, the window is restored and brought
            // forward before base processing.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Restores a minimized window. Toggling TopMost to true and back raises the form above
        /// other windows without leaving it top-most, and Activate then gives it focus.
        /// </summary>
        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // get our current "TopMost" value
            bool top = TopMost;

            // make our form jump to the top of everything
            TopMost = true;

            // set it back to whatever it was
            TopMost = top;
            Activate();
        }

        #endregion

        #region Button and Event Handlers /////////////////
        void Connection_DeviceDisconnected(object sender, EventArgs e)
        {
            // Invoke runs the lambda on the UI thread and blocks the raising thread until it
            // finishes, so the controls are only touched from the thread that owns them.
            this.Invoke(new MethodInvoker(() => {
                    // A null AttachedConnection is treated as full disconnection: the status and
                    // firmware texts are reset, the Device menu is removed, and all four page
                    // buttons are disabled. Otherwise the firmware label switches to the
                    // connection that is still attached.
                    if (Program.AttachedConnection == null) {
                        toolStripDeviceStatus.Text = DEVICE_STATUS_DISCONNECTED;
                        toolStripStatusFirmware.Text = "";

                        menuStrip1.Items.Remove(deviceMenuItem);
                        menuButtonStatus.Enabled = false;
                        menuButtonFactory.Enabled = false;
                        menuButtonManual.Enabled = false;
                        menuButtonInfo.Enabled = false;
                    }
                    else
                        toolStripStatusFirmware.Text = "Firmware " + Program.AttachedConnection.FirmwareVersion;
                    
                    // Re-running the checked button's ShowHide call swaps in the disconnected
                    // panel when neither connection is attached, else reloads the page with the
                    // remaining device.
                    if (menuButtonStatus.Checked)
                        ShowHideInfoPanel(menuButtonStatus.Checked);
                    
                    if (menuButtonFactory.Checked)
                        ShowHideFactoryPanel(menuButtonFactory.Checked);

                    if (menuButtonInfo.Checked)
                        ShowHideDeviceAboutPanel(menuButtonInfo.Checked);
                    
                    if (menuButtonManual.Checked)
                        ShowHideManualPanel(menuButtonManual.Checked);
                    
            }));
        }

        void Connection_DeviceConnected(object sender, EventArgs e)
        {
            // Unlike the disconnect handler, this body is wrapped in try/catch, so a failure shows
            // a message box on this form. An exception skips every later step, such as the menu
            // insert or button enabling.
            this.Invoke(new MethodInvoker(() =>
            {
                try {
                    toolStripDeviceStatus.Text = DEVICE_STATUS_CONNECTED;                
                    // Device information is loaded for each attached connection before
                    // AttachedConnection.FirmwareVersion is read for the status label.
                    if (Program.Connection.Attached) {
                        Program.Connection.LoadDeviceInformation();
                    }
                    if (Program.ConnectionV2.Attached) {
                        Program.ConnectionV2.LoadDeviceInformation();
                    }                    
                    toolStripStatusFirmware.Text = "Firmware " + Program.AttachedConnection.FirmwareVersion;
                    // Index 1 puts Device between the designer's File (0) and Help (1) menus.
                    menuStrip1.Items.Insert(1, deviceMenuItem);
                    menuButtonStatus.Enabled = true;
                    menuButtonFactory.Enabled = true;
                    menuButtonManual.Enabled = true;
                    menuButtonInfo.Enabled = true;
                    
                    // Reruns the checked page so it picks up the newly loaded device data, or
                    // switches from the disconnected panel to the real page.
                    if (menuButtonStatus.Checked)
                        ShowHideInfoPanel(menuButtonStatus.Checked);

                    if (menuButtonFactory.Checked)
                        ShowHideFactoryPanel(menuButtonFactory.Checked);

                    if (menuButtonInfo.Checked)
                        ShowHideDeviceAboutPanel(menuButtonInfo.Checked);
                    
                    if (menuButtonManual.Checked)
                        ShowHideManualPanel(menuButtonManual.Checked); 
                }
                catch (System.Exception exc) {
                    MessageBox.Show(this, exc.Message, ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }));
        }
        #endregion        

        /// <summary>
        /// Shows the given dialog modally with this form as owner; the caller keeps ownership and
        /// must dispose it.
        /// </summary>
        protected DialogResult ShowDialog(Form dialogToShow)
        {            
            return dialogToShow.ShowDialog(this);
        }

        /// <summary>
        /// Returning from inside the using block still disposes the About dialog after it closes.
        /// </summary>
        protected DialogResult ShowAboutForm()
        {
            // Create and show About dialog.
            using (AboutForm aboutDlg = new AboutForm())
                return aboutDlg.ShowDialog(this);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowAboutForm();
        }

        /// <summary>
        /// Mirrors the registration done in the constructor, one call per connection.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Unregister Notification Manager
            Program.Connection.UnRegisterDeviceNotification();
            Program.ConnectionV2.UnRegisterDeviceNotification();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file by relative file name.
            Help.ShowHelp(this, "Electronic_Indicator.chm");
        }

        /// <summary>
        /// CheckedChanged fires both when a radio button becomes checked and when it is unchecked.
        /// Each handler passes the new Checked value straight to its ShowHide method.
        /// </summary>
        private void menuButtonFactory_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideFactoryPanel(menuButtonFactory.Checked);
        }

        private void menuButtonStatus_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideInfoPanel(menuButtonStatus.Checked);
        }

        private void menuButtonManual_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideManualPanel(menuButtonManual.Checked);
           
        }

        private void menuButtonInfo_CheckedChanged(object sender, EventArgs e)
        {
            ShowHideDeviceAboutPanel(menuButtonInfo.Checked);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Fields created and laid out by InitializeComponent below.
        /// </summary>
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripDeviceStatus;
        private ToolStripStatusLabel toolStripStatusService;
        private ImageList imageList1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private MenuStrip menuStrip1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripStatusLabel toolStripStatusFirmware;
        private RadioButton menuButtonStatus;
        private RadioButton menuButtonFactory;
        private RadioButton menuButtonInfo;
        private RadioButton menuButtonManual;

        /// <summary>
        /// Disposes the designer container, which holds imageList1, and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the status strip (firmware, device status, service labels), the File and Help
        /// menus, and a fixed-size table. The four page radio buttons sit in column 0, rows 1 to 4,
        /// leaving cell (1,1) for the content panels, which span those four rows. Sizes, texts and
        /// images come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusFirmware = new ToolStripStatusLabel();
            this.toolStripDeviceStatus = new ToolStripStatusLabel();
            this.toolStripStatusService = new ToolStripStatusLabel();
            this.imageList1 = new ImageList(this.components);
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.menuButtonManual = new RadioButton();
            this.menuButtonInfo = new RadioButton();
            this.menuButtonFactory = new RadioButton();
            this.menuButtonStatus = new RadioButton();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusFirmware,
                this.toolStripDeviceStatus,
                this.toolStripStatusService});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            // 
            // toolStripStatusFirmware
            // 
            resources.ApplyResources(this.toolStripStatusFirmware, "toolStripStatusFirmware");
            this.toolStripStatusFirmware.Name = "toolStripStatusFirmware";
            this.toolStripStatusFirmware.Overflow = ToolStripItemOverflow.Always;
            this.toolStripStatusFirmware.Spring = true;
            // 
            // toolStripDeviceStatus
            // 
            this.toolStripDeviceStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripDeviceStatus.Name = "toolStripDeviceStatus";
            this.toolStripDeviceStatus.Overflow = ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripDeviceStatus, "toolStripDeviceStatus");
            this.toolStripDeviceStatus.Spring = true;
            // 
            // toolStripStatusService
            // 
            resources.ApplyResources(this.toolStripStatusService, "toolStripStatusService");
            this.toolStripStatusService.Name = "toolStripStatusService";
            this.toolStripStatusService.Spring = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "alarmclock.png");
            this.imageList1.Images.SetKeyName(1, "gauge2.png");
            this.imageList1.Images.SetKeyName(2, "gear.png");
            this.imageList1.Images.SetKeyName(3, "potion_blue.png");
            this.imageList1.Images.SetKeyName(4, "server.png");
            this.imageList1.Images.SetKeyName(5, "shopping_basket_empty.png");
            this.imageList1.Images.SetKeyName(6, "user.png");
            this.imageList1.Images.SetKeyName(7, "server_add.png");
            this.imageList1.Images.SetKeyName(8, "injection.png");
            this.imageList1.Images.SetKeyName(9, "Bottle.gif");
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.helpToolStripMenuItem1,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Click += new EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = ToolStripRenderMode.System;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.menuButtonManual, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.menuButtonInfo, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.menuButtonFactory, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.menuButtonStatus, 0, 1);
            this.tableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // menuButtonManual
            // 
            resources.ApplyResources(this.menuButtonManual, "menuButtonManual");
            this.menuButtonManual.Name = "menuButtonManual";
            this.menuButtonManual.TabStop = true;
            this.menuButtonManual.UseVisualStyleBackColor = true;
            this.menuButtonManual.CheckedChanged += new EventHandler(this.menuButtonManual_CheckedChanged);
            // 
            // menuButtonInfo
            // 
            resources.ApplyResources(this.menuButtonInfo, "menuButtonInfo");
            this.menuButtonInfo.Name = "menuButtonInfo";
            this.menuButtonInfo.TabStop = true;
            this.menuButtonInfo.UseVisualStyleBackColor = true;
            this.menuButtonInfo.CheckedChanged += new EventHandler(this.menuButtonInfo_CheckedChanged);
            // 
            // menuButtonFactory
            // 
            resources.ApplyResources(this.menuButtonFactory, "menuButtonFactory");
            this.menuButtonFactory.Name = "menuButtonFactory";
            this.menuButtonFactory.TabStop = true;
            this.menuButtonFactory.UseVisualStyleBackColor = true;
            this.menuButtonFactory.CheckedChanged += new EventHandler(this.menuButtonFactory_CheckedChanged);
            // 
            // menuButtonStatus
            // 
            resources.ApplyResources(this.menuButtonStatus, "menuButtonStatus");
            this.menuButtonStatus.Name = "menuButtonStatus";
            this.menuButtonStatus.TabStop = true;
            this.menuButtonStatus.UseVisualStyleBackColor = true;
            this.menuButtonStatus.CheckedChanged += new EventHandler(this.menuButtonStatus_CheckedChanged);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }


    /// <summary>
    /// Immutable holder for a DeviceMode that is set once through the constructor and exposed only
    /// through the read-only NewMode property.
    /// </summary>
    public class ModeChangingEventArgs
    {
        private DeviceMode newMode;

        public ModeChangingEventArgs(DeviceMode newmode)
        {
            newMode = newmode;
        }
        public DeviceMode NewMode
        {
            get
            {
                return newMode;
            }
        }
    }    
}
