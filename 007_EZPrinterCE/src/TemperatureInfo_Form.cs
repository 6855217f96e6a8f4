/*
 * Shows live temperatures for the printer's thermal devices and lets the user open a properties
 * form for any one of them. The constructor takes the ThermalDevices and PrinterStatus objects
 * from the shared EZPstatus and centres the form on the primary screen. Load fills every tile and
 * starts the one-second timer; each tick redraws only when GetDirtyData reports a change. A tile
 * click creates or wakes one properties form kept on EZPstatus and shared by every caller.
 * CloseOutForm either hides the form through SetHibernate or closes and disposes it, and in both
 * cases also closes that shared properties form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    public partial class TemperatureInfo_Form : Form
    {
        EZPstatus m_EZPstatus;
        ThermalDevices m_thermalDevices;
        PrinterStatus m_printerStatus;
        /// <summary>
        /// Kept across ticks and passed by reference to GetDirtyData, so that call can read and
        /// update it from one tick to the next.
        /// </summary>
        uint m_dirtyCount;
        /// <summary>
        /// Re-entry guard for the timer tick; it is set while a tick is running UpdateAllData and
        /// cleared afterwards.
        /// </summary>
        bool m_timerTickActive = false;
        /// <summary>
        /// Counts ticks that found a previous tick still running and were skipped.
        /// </summary>
        uint m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Decides in CloseOutForm whether the form is hidden for reuse or closed and disposed; it
        /// starts false, which means close and dispose.
        /// </summary>
        bool m_formUsingHibernate = false;
        bool m_hibernating = false;
        bool m_ownedBySystemStateForm;

        public TemperatureInfo_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();

            m_EZPstatus = EZPstatus;
            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();
            Point primaryScreenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize = m_EZPstatus.GetPrimaryScreenSize();
            // Integer division centres the form; for example, a screen at (0,0) that is 640 wide
            // and a form 448 wide give X = 0 + (640 - 448) / 2 = 96.
            this.Location = new Point(primaryScreenLocation.X + ((primaryScreenSize.Width - this.Width) / 2),
                                          primaryScreenLocation.Y + ((primaryScreenSize.Height - this.Height) / 2));
        }

        private void SystemTemperatures_Form_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // The tick handler uses m_thermalDevices without a null check, so when it is null the
            // timer is left off and the tiles stay at their designer state.
            if (m_thermalDevices != null)
            {
                UpdateAllData();
                UpdateTemperature_timer.Enabled = true;
            }
            this.BringToFront();
            this.ResumeLayout();
        }

        public bool GetHibernate()
        {
            return m_hibernating;
        }

        /// <summary>
        /// Hibernating hides the form and stops the timer, so no redraws run while it is hidden;
        /// waking reverses both and raises the form.
        /// </summary>
        public void SetHibernate(bool hibernate)
        {
            m_hibernating = hibernate;

            this.Visible = (m_hibernating) ? false : true;

            if (this.UpdateTemperature_timer != null)
                this.UpdateTemperature_timer.Enabled = (m_hibernating) ? false : true;

            if (!m_hibernating)
                this.BringToFront();
        }

        public void CloseOutForm()
        {
            // The hibernate path keeps this object alive for reuse. The other path stops the timer
            // before Close and Dispose so that no later tick works on a disposed form.
            if (m_formUsingHibernate == true)
            {
                SetHibernate(true);
            }
            else
            {
                UpdateTemperature_timer.Enabled = false;
                this.Close();
                this.Dispose();
            }

            // Forcibly close the Thermal Device Properties Form.
            if (m_EZPstatus.m_thermalProperties_Form != null)
                m_EZPstatus.m_thermalProperties_Form.CloseOutForm();
        }

        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }
        }
        
        /// <summary>
        /// Pushes the current state of every device into its tile, then sets the two status labels
        /// from the printer's thermal state.
        /// </summary>
        public void UpdateAllData()
        {
            BuildJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildJet);
            BuildLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildLine);
            SupportJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportJet);
            SupportLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportLine);
            // One heater for all tanks shows the single combined tile and hides the separate build
            // and support tank tiles; otherwise the reverse, so exactly one tank layout is
            // visible.
            if (m_thermalDevices.IsSingleHeaterForAllTanks == true)
            {
                this.MaterialTanks_ThermalDevice_UC.Visible = true;
                this.BuildTank_ThermalDevice_UC.Visible = false;
                this.SupportTank_ThermalDevice_UC.Visible = false;
                this.MaterialTanks_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.MaterialTanks);
            }
            else
            {
                this.MaterialTanks_ThermalDevice_UC.Visible = false;
                this.BuildTank_ThermalDevice_UC.Visible = true;
                this.SupportTank_ThermalDevice_UC.Visible = true;
                BuildTank_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildTank);
                SupportTank_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportTank);
            }
            Chamber_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.Chamber);

            // The two labels make a two-line caption. For example, StaggeredWarming shows
            // "Staggered" over "Warming". Operational and any unlisted state blank both labels.
            switch (m_printerStatus.GetThermalState())
            {
                case PrinterStatus.ThermalState_t.Operational:
                    this.thermalStatus.Text = "";
                    this.thermalStatus2.Text = "";
                    break;
                case PrinterStatus.ThermalState_t.Standby:
                    this.thermalStatus.Text = "Standby";
                    this.thermalStatus2.Text = "";
                    break;
                case PrinterStatus.ThermalState_t.StaggeredWarming:
                    this.thermalStatus.Text = "Staggered";
                    this.thermalStatus2.Text = "Warming";
                    break;
                case PrinterStatus.ThermalState_t.DemoMode:
                    this.thermalStatus.Text = "Demo Mode";
                    this.thermalStatus2.Text = "";
                    break;
                default:
                    this.thermalStatus.Text = "";
                    this.thermalStatus2.Text = "";
                    break;
            }
        }

        private void UpdateTemperature_timer_Tick(object sender, EventArgs e)
        {
            // Ticks can still arrive after disposal, so the timer is switched off here and nothing
            // else is touched.
            if (this.IsDisposed == true)
            {
                UpdateTemperature_timer.Enabled = false; // disable it so no more ticks
                return;
            }

            // A tick that arrives while one is still in progress only increments the counter and
            // does not run UpdateAllData a second time.
            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                // Redraws only when GetDirtyData returns true, so unchanged data costs no repaint.
                if (m_thermalDevices.GetDirtyData(ref m_dirtyCount) == true)
                {
                    UpdateAllData();
                }

                m_timerTickActive = false;
            }
            else
            {
                m_updateTimerMultipleHitCount++;
            }
        }

        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Keeps a single properties form on m_EZPstatus. It creates one when none exists or the
        /// old one is disposed; otherwise it wakes a hibernating one with the requested device. An
        /// existing form that is not hibernating is only focused, and whichThermalDevice is not
        /// passed to it.
        /// </summary>
        private void ShowThermalPropertiesForm(ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
        {
            this.SuspendLayout();

            if ((m_EZPstatus.m_thermalProperties_Form == null) || (m_EZPstatus.m_thermalProperties_Form.IsDisposed == true))
            {
                m_EZPstatus.m_thermalProperties_Form = new ThermalDeviceProperties_Form(m_EZPstatus, whichThermalDevice);
                m_EZPstatus.m_thermalProperties_Form.TopMost = false;
                m_EZPstatus.m_thermalProperties_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
                m_EZPstatus.m_thermalProperties_Form.StartPosition = FormStartPosition.Manual;
                m_EZPstatus.m_thermalProperties_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Centres the new form over this one, then moves it 15 pixels lower.
                m_EZPstatus.m_thermalProperties_Form.Location = new Point(this.Location.X + ((this.Size.Width - m_EZPstatus.m_thermalProperties_Form.Size.Width) / 2),
                                                                              this.Location.Y + ((this.Size.Height - m_EZPstatus.m_thermalProperties_Form.Size.Height) / 2) + 15);
                m_EZPstatus.m_thermalProperties_Form.Show();
            }
            else
            {
                if (m_EZPstatus.m_thermalProperties_Form.GetHibernate() == true)
                    m_EZPstatus.m_thermalProperties_Form.SetHibernate(false, whichThermalDevice);
            }

            if (m_EZPstatus.m_thermalProperties_Form != null)
                m_EZPstatus.m_thermalProperties_Form.Focus();

            this.ResumeLayout();
        }

        /// <summary>
        /// This tile is visible only in the single-heater layout, so it passes the combined
        /// MaterialTanks descriptor.
        /// </summary>
        private void MaterialTanks_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.MaterialTanks);
        }

        private void BuildTank_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.BuildTank);
        }

        private void SupportTank_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportTank);
        }

        private void SupportLine_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportLine);
        }

        private void SupportJet_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportJet);
        }

        private void BuildLine_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.BuildLine);
        }

        private void BuildJet_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.BuildJet);
        }

        private void Chamber_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
        }

        private void TemperatureInfo_Form_Closed(object sender, EventArgs e)
        {
        }
    }
}
