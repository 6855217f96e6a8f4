/*
 * Shows a small centred window with the build and support tank levels, the filter replacement
 * status and a cover-open button for the printer. On load it fetches the tank collection from the
 * shared EZPstatus object, paints all data once and starts a timer. Each tick asks the tank
 * collection whether its data changed and repaints only when it has. Clicking a tank or the filter
 * opens a maintenance or filter window, reusing one that exists and is not disposed. Done stops
 * the timer before closing and disposing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EZPrinterCE;

namespace EZPrinterCE
{
    public class TankInfo_Form : Form
    {
        EZPstatus m_EZPstatus;          //main EZPrinter status class
        /// <summary>
        /// Tank collection from EZPstatus. It stays null until the Load handler runs, so
        /// UpdateAllData and the tank click handlers depend on Load having happened first.
        /// </summary>
        TankDevices m_tankDevices = null;

        /// <summary>
        /// Guards the tick handler against re-entry. It is set while a tick is checking and
        /// repainting, so a tick that arrives during that work is counted instead of starting a
        /// second update.
        /// </summary>
        bool m_timerTickActive = false;                     //CHANGE LOG 7
        /// <summary>
        /// Counts ticks that found the re-entry guard already set.
        /// </summary>
        int m_updateTimerMultipleHitCount = 0;              //CHANGE LOG 7

        /// <summary>
        /// Passed by ref to GetDirtyData on each tick, so that call can read and change the value
        /// kept here between ticks.
        /// </summary>
        uint m_tankDirtyDataCount = 0;                      //CHANGE LOG 5.3
        bool m_ownedBySystemStateForm = false;          //CHANGE LOG 5.3

        /// <summary>
        /// Filter window opened from this form. It is reused while it exists and is not disposed.
        /// </summary>
        TankFilterInfo_Form m_filterInfoForm = null;    //CHANGE LOG 5.6

        private System.ComponentModel.IContainer components = null;
        private TankDevice_UC Build_TankDevice_UC;
        private TankDevice_UC Support_TankDevice_UC;
        private IconClickable_UC Done_iconClickable_UC;
        private System.Windows.Forms.Timer TankInfoUpdate_timer;
        private System.Windows.Forms.Panel separator_panel;
        private IconClickable_UC OpenCover_iconClickable_UC;
        private System.Windows.Forms.PictureBox TankInfo_pictureBox;
        private FilterDevice_UC FilterInfo_UC;


        public TankInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;

            // Centres the form on the primary screen. For example, a screen at (0,0) sized 800x480
            // and a form sized 400x250 give a location of (200,115).
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2, screenLocation.Y + (screenSize.Height - this.Height) / 2);
        }

        private void TankInfo_Form_Load(object sender, EventArgs e)
        {
            // Layout is suspended while the tank devices are fetched and the first repaint runs.
            // The timer is enabled only after that first UpdateAllData, so no tick can see a null
            // m_tankDevices.
            this.SuspendLayout();

            m_tankDevices = m_EZPstatus.GetTankDevices();

            //don't show tank status icons unless a function raises the status
            this.Build_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Support_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;

            this.BringToFront();

            UpdateAllData();

            //start periodic timer (every 5 seconds)
            TankInfoUpdate_timer.Enabled = true;

            this.ResumeLayout();
        }

        public bool OwnedBySystemStateForm                  //CHANGE LOG 5.3 / 6.5
        {
            get { return m_ownedBySystemStateForm; }

            set { m_ownedBySystemStateForm = value; }
        }

        private void CloseOutForm()
        {
            //turn off timer
            TankInfoUpdate_timer.Enabled = false;

            // The timer is disabled before closing so no further tick calls GetDirtyData on a
            // closed form. Dispose follows Close to release the form at once.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// This method updates all tank level data.
        /// </summary>
        private void UpdateAllData()
        {
            //update icons along with level
            this.Build_TankDevice_UC.DeviceSetBGcolor();
            // Each tank control gets its background colour set before its level. Both levels, the
            // cover button's enabled state and the filter icon are refreshed together whenever
            // this runs. This is also the only place that re-enables the cover button after a
            // press disables it.
            this.Build_TankDevice_UC.TankLevel = m_tankDevices.BuildTank.GetMaterialLevel();

            this.Support_TankDevice_UC.DeviceSetBGcolor();
            this.Support_TankDevice_UC.TankLevel = m_tankDevices.SupportTank.GetMaterialLevel();

            //CHANGE LOG 9.3.0 support external cover open vs "cover open is ok" check
            this.OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed();

            //change log 5.5, update icons along with status of filters
            this.FilterInfo_UC.StatusIcon = m_tankDevices.GetFilterReplacementDue() ? MiniStatus_UC.MiniStatus_t.StatusShowWarning :
                                                                                            MiniStatus_UC.MiniStatus_t.StatusNoWarning;
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        private void TankInfoUpdate_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after CloseOutForm has disposed the form. In that case it
            // only turns the timer off and returns.
            if (this.IsDisposed)
            {
                TankInfoUpdate_timer.Enabled = false;
                return;
            }

            //1st. time in - set flag, do update, reset flag
            if (!m_timerTickActive)
            {
                m_timerTickActive = true;
                // The controls are repainted only when GetDirtyData reports a change, so a tick
                // with no change leaves them untouched.
                if (m_tankDevices.GetDirtyData(ref m_tankDirtyDataCount))
                {
                    UpdateAllData();
                }
                // Cleared once the update finishes so the next tick can run.
                m_timerTickActive = false;
            }
            else
            {
                //timer tick arrived while an update was still active
                m_updateTimerMultipleHitCount++;
            }
        }

        /// <summary>
        /// This method show the Tank maintenance screen for the user.
        /// </summary>
        private void ShowTankMaintenanceForm(TankDevices.TankDeviceDescriptor whichTankDevice)
        {
            this.SuspendLayout();

            //if form not already active then show it
            if ((m_EZPstatus.m_tankMaintenance_Form == null) || m_EZPstatus.m_tankMaintenance_Form.IsDisposed)
            {
                // The maintenance window is held on EZPstatus, so other forms using that field see
                // the same window. When one already exists and is not disposed, whichTankDevice is
                // not applied to it and it is only given focus.
                m_EZPstatus.m_tankMaintenance_Form = new TankMaintenance_Form(m_EZPstatus, whichTankDevice);
                m_EZPstatus.m_tankMaintenance_Form.TopMost = false;             //clear parent TopMost
                m_EZPstatus.m_tankMaintenance_Form.OwnedBySystemStateForm = false;  //clear parent system state    CHANGE LOG 5.3 / 6.5
                m_EZPstatus.m_tankMaintenance_Form.Show();
            }
            m_EZPstatus.m_tankMaintenance_Form.Focus();
            this.ResumeLayout();
        }

        #region summary tank level icon click event handlers
        private void Support_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.SupportTank);
        }

        private void Build_TankDevice_UC_Click(object sender, EventArgs e)
        {
            ShowTankMaintenanceForm(m_tankDevices.BuildTank);
        }
        #endregion summary tank level icon click event handlers

        //CHANGE LOG 9.3.0 added external cover open button
        private void OpenCover_iconClickable_UC_Click(object sender, EventArgs e)
        {
            //CHANGE LOG 9.3.5 disable cover open button after one press - until operation is complete
            this.OpenCover_iconClickable_UC.Enabled = false;

            // The button becomes enabled again only when a tick sees dirty data, UpdateAllData
            // runs and GetSystemCoverOpenAllowed returns true.
            m_EZPstatus.CmdCoverOpen();
        }

        private void FilterInfo_UC_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            //display filter information
            if ((m_filterInfoForm == null) || m_filterInfoForm.IsDisposed)
            {
                // A new filter window is created only if none exists or the previous one was
                // disposed. Otherwise the existing one is only focused.
                m_filterInfoForm = new TankFilterInfo_Form(m_EZPstatus);
                m_filterInfoForm.TopMost = false;               //clear parent TopMost
                m_filterInfoForm.OwnedBySystemStateForm = false;    //clear parent system state    CHANGE LOG 5.3 / 6.5
                m_filterInfoForm.Show();
            }
            m_filterInfoForm.Focus();
            this.ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The update timer gets a 5000 ms interval but stays disabled until
        /// Load enables it, and each clickable control's Click event is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankInfo_Form));
            this.TankInfoUpdate_timer = new System.Windows.Forms.Timer();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.TankInfo_pictureBox = new System.Windows.Forms.PictureBox();
            this.FilterInfo_UC = new FilterDevice_UC();
            this.OpenCover_iconClickable_UC = new IconClickable_UC();
            this.Done_iconClickable_UC = new IconClickable_UC();
            this.Support_TankDevice_UC = new TankDevice_UC();
            this.Build_TankDevice_UC = new TankDevice_UC();
            this.SuspendLayout();
            // 
            // TankInfoUpdate_timer
            // 
            this.TankInfoUpdate_timer.Interval = 5000;
            this.TankInfoUpdate_timer.Tick += new System.EventHandler(this.TankInfoUpdate_timer_Tick);
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(18, 155);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(364, 2);
            // 
            // TankInfo_pictureBox
            // 
            this.TankInfo_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("TankInfo_pictureBox.Image")));
            this.TankInfo_pictureBox.Location = new System.Drawing.Point(141, 22);
            this.TankInfo_pictureBox.Name = "TankInfo_pictureBox";
            this.TankInfo_pictureBox.Size = new System.Drawing.Size(158, 96);
            // 
            // FilterInfo_UC
            // 
            this.FilterInfo_UC.BackColor = System.Drawing.Color.Ivory;
            this.FilterInfo_UC.Location = new System.Drawing.Point(296, 158);
            this.FilterInfo_UC.Name = "FilterInfo_UC";
            this.FilterInfo_UC.Size = new System.Drawing.Size(68, 84);
            this.FilterInfo_UC.TabIndex = 22;
            this.FilterInfo_UC.Click += new System.EventHandler(this.FilterInfo_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 178);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 3;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 10;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // Support_TankDevice_UC
            // 
            this.Support_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Support_TankDevice_UC.DeviceName = "Support";
            this.Support_TankDevice_UC.DeviceNameVisible = true;
            this.Support_TankDevice_UC.Location = new System.Drawing.Point(110, 162);
            this.Support_TankDevice_UC.MaterialKind = MaterialKind_t.SupportMaterial;
            this.Support_TankDevice_UC.Name = "Support_TankDevice_UC";
            this.Support_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Support_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Support_TankDevice_UC.TabIndex = 11;
            this.Support_TankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.Support_TankDevice_UC.Click += new System.EventHandler(this.Support_TankDevice_UC_Click);
            // 
            // Build_TankDevice_UC
            // 
            this.Build_TankDevice_UC.BackColor = System.Drawing.Color.Ivory;
            this.Build_TankDevice_UC.DeviceName = "Build";
            this.Build_TankDevice_UC.DeviceNameVisible = true;
            this.Build_TankDevice_UC.Location = new System.Drawing.Point(199, 162);
            this.Build_TankDevice_UC.MaterialKind = MaterialKind_t.BuildMaterial;
            this.Build_TankDevice_UC.Name = "Build_TankDevice_UC";
            this.Build_TankDevice_UC.Size = new System.Drawing.Size(72, 80);
            this.Build_TankDevice_UC.StatusIcon = MiniStatus_UC.MiniStatus_t.StatusNone;
            this.Build_TankDevice_UC.TabIndex = 12;
            this.Build_TankDevice_UC.TankLevel = TankDevices.MaterialLevel_t.LevelOK;
            this.Build_TankDevice_UC.Click += new System.EventHandler(this.Build_TankDevice_UC_Click);
            // 
            // TankInfo_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(398, 245);
            this.ControlBox = false;
            this.Controls.Add(this.FilterInfo_UC);
            this.Controls.Add(this.TankInfo_pictureBox);
            this.Controls.Add(this.separator_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.Support_TankDevice_UC);
            this.Controls.Add(this.Build_TankDevice_UC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankInfo_Form";
            this.Text = "Tank Material Information";
            this.Load += new System.EventHandler(this.TankInfo_Form_Load);
            this.ResumeLayout(false);
        }
    }
}
