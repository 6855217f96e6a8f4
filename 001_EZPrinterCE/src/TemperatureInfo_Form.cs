/*
 * Shows the temperatures of the jets, lines, tanks and chamber, taking them from the
 * ThermalDevices and PrinterStatus objects that the shared EZPstatus supplies. The constructor
 * centers the form on the primary screen. Load fills the display once and then starts a one-second
 * timer, which redraws only when the device set reports dirty data. Clicking a device tile opens,
 * or wakes, a single properties form stored on EZPstatus. Closing this form either hides it
 * (hibernate) or closes and disposes it, and in both cases it also closes that properties form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EZPrinterCE
{
    //**********************************************************************
    //
    // Description: This form is designed to display all the printer
    //              thermals related to temperature status info.
    //
    //**********************************************************************


    public partial class TemperatureInfo_Form : Form
    {
        // Members
        //
        private EZPstatus             m_EZPstatus;
        /// <summary>
        /// Can be null. In that case Load neither fills the display nor starts the refresh timer.
        /// </summary>
        private ThermalDevices        m_thermalDevices;
        private PrinterStatus         m_printerStatus;
        /// <summary>
        /// Passed by ref to GetDirtyData on every tick, so whatever value the device set writes
        /// back is what the next tick hands in.
        /// </summary>
        private uint                  m_dirtyCount = 0;
        /// <summary>
        /// Re-entrancy guard, so a tick that arrives while another is still refreshing does no
        /// work.
        /// </summary>
        private Boolean               m_timerTickActive = false;
        /// <summary>
        /// Counts ticks skipped by the guard. The count is only ever incremented.
        /// </summary>
        private uint                  m_updateTimerMultipleHitCount = 0;
        /// <summary>
        /// Chooses how CloseOutForm behaves: true hides the form for later reuse, false closes and
        /// disposes it.
        /// </summary>
        private Boolean               m_formUsingHibernate = false;
        /// <summary>
        /// Current hidden state, read by GetHibernate and set by SetHibernate.
        /// </summary>
        private Boolean               m_hibernating = false;
        private bool                  m_ownedBySystemStateForm = false;      // Opened through "SystemState" button on main page.

        // Constructor
        //
        public TemperatureInfo_Form(EZPstatus EZPstatus)
        {
            // Must run before the centering below, because this.Width and this.Height come from
            // the designer layout.
            InitializeComponent();

            m_EZPstatus = EZPstatus;

            m_thermalDevices = m_EZPstatus.GetThermalDevices();
            m_printerStatus = m_EZPstatus.GetPrinterStatus();

            // Centering example: with the screen at (0,0) and sized 640x480, a form 460 wide and
            // 270 high lands at X = (640-460)/2 = 90 and Y = (480-270)/2 = 105.
            Point primaryScreenLocation_XY = m_EZPstatus.GetPrimaryScreenLocation();
            Size primaryScreenSize_WH = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(primaryScreenLocation_XY.X + ((primaryScreenSize_WH.Width - this.Width) / 2),
                                        primaryScreenLocation_XY.Y + ((primaryScreenSize_WH.Height - this.Height) / 2));
        }

        // Form functions
        //*********************************************************
        private void SystemTemperatures_Form_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            // Without thermal devices the form stays blank and static, because the timer is never
            // enabled.
            if (m_thermalDevices != null)
            {
                UpdateAllData();
                // The timer starts only after the first full update, so the tiles already hold
                // data before the first tick.
                UpdateTemperature_timer.Enabled = true;
            }
            BringToFront();
            ResumeLayout();
        }

        //*********************************************************
        //
        public Boolean GetHibernate()
        {
            return m_hibernating;
        }

        //*********************************************************
        //
        public void SetHibernate(Boolean hibernate)
        {
            // Hiding also stops the timer, so no refreshes run while the form is invisible.
            // Showing it again brings it to the front.
            m_hibernating = hibernate;
            Visible = !m_hibernating;
            UpdateTemperature_timer.Enabled = !m_hibernating;
            if (m_hibernating != true)
            {
                BringToFront();
            }
        }

        //*********************************************************
        //
        public void CloseOutForm()
        {
            // Hibernating keeps the instance alive and only hides it. The other branch stops the
            // timer before Close and Dispose, so no tick refreshes a form that is being torn down.
            if (m_formUsingHibernate == true)
            {
                SetHibernate(true);
            }
            else
            {
                // Don't want to accept temperature input by mistake.
                //
                UpdateTemperature_timer.Enabled = false;

                Close();
                Dispose();
            }

            // If this form brought another one up over top of it. We need to close the 
            // form that we brought up, else we create havok when a user thinks they are
            // closing this instance of the form.
            //
            if (m_EZPstatus.m_thermalProperties_Form != null)
            {
                // Runs on both paths, so a properties form opened from here never outlives this
                // form's visible lifetime.
                m_EZPstatus.m_thermalProperties_Form.CloseOutForm();
            }
        }

        //*********************************************************
        //
        public bool OwnedBySystemStateForm
        {
            get
            {
                return m_ownedBySystemStateForm;
            }

            set
            {
                m_ownedBySystemStateForm = value;
            }
        }

        //*********************************************************
        //
        public void UpdateAllData()
        {
            // Pushes each device descriptor into its tile. Jets, lines and the chamber are updated
            // on every call.
            BuildJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildJet);
            BuildLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildLine);
            SupportJet_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportJet);
            SupportLine_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportLine);

            // Switches between one combined tank tile and separate build and support tank tiles.
            // Visibility is set again on every refresh, so a change in heater layout shows up on
            // the next dirty tick.
            if (m_thermalDevices.IsSingleHeaterForAllTanks == true)
            {
                MaterialTanks_ThermalDevice_UC.Visible = true;
                BuildTank_ThermalDevice_UC.Visible = false;
                SupportTank_ThermalDevice_UC.Visible = false;

                MaterialTanks_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.MaterialTanks);
            }
            else
            {
                MaterialTanks_ThermalDevice_UC.Visible = false;
                BuildTank_ThermalDevice_UC.Visible = true;
                SupportTank_ThermalDevice_UC.Visible = true;

                BuildTank_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.BuildTank);
                SupportTank_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.SupportTank);
            }

            // The chamber tile is always updated, whatever the tank layout.
            Chamber_ThermalDevice_UC.DeviceUpdate(m_thermalDevices.Chamber);

            // Display the thermal status
            switch (m_printerStatus.GetThermalState())
            {
                // Both label texts are written in every case, including default. This clears any
                // text left over from a previous thermal state.
                case PrinterStatus.ThermalState_t.Operational:
                    thermalStatus.Text = "";
                    thermalStatus2.Text = "";
                    break;

                case PrinterStatus.ThermalState_t.Standby:
                    thermalStatus.Text = "Standby";
                    thermalStatus2.Text = "";
                    break;

                case PrinterStatus.ThermalState_t.StaggeredWarming:
                    thermalStatus.Text = "Staggered";
                    thermalStatus2.Text = "Warming";
                    break;

                case PrinterStatus.ThermalState_t.DemoMode:
                    thermalStatus.Text = "Demo Mode";
                    thermalStatus2.Text = "";
                    break;

                default:
                    thermalStatus.Text = "";
                    thermalStatus2.Text = "";
                    break;
            }
        }

        //*********************************************************
        //
        private void UpdateTemperature_timer_Tick(object sender, EventArgs e)
        {
            // A tick can still arrive after Dispose. It turns the timer off and returns before any
            // member is touched.
            if (IsDisposed == true)
            {
                UpdateTemperature_timer.Enabled = false;
                return;
            }

            if (m_timerTickActive == false)
            {
                m_timerTickActive = true;

                // The tiles are redrawn only when the device set reports a change, not on every
                // one-second tick.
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

        //*********************************************************
        //
        private void Done_iconClickable_UC_Click(object sender, EventArgs e)
        {
            CloseOutForm();
        }

        //*********************************************************
        //
        private void ShowThermalPropertiesForm(ThermalDevices.ThermalDeviceDescriptor_t whichThermalDevice)
        {
            // Only one properties form exists at a time, stored on EZPstatus. A new one is built
            // when none exists or the old one is disposed. Otherwise it is only woken if it is
            // hibernating, and the clicked device is passed only on that path. A form that is
            // already visible keeps its current device.
            SuspendLayout();

            if ((m_EZPstatus.m_thermalProperties_Form == null) ||
                (m_EZPstatus.m_thermalProperties_Form.IsDisposed == true))
            {
                // Instantiate it.
                //
                m_EZPstatus.m_thermalProperties_Form = new ThermalDeviceProperties_Form(m_EZPstatus, whichThermalDevice);
                m_EZPstatus.m_thermalProperties_Form.TopMost = false;
                m_EZPstatus.m_thermalProperties_Form.OwnedBySystemStateForm = false;
                // Making this form the owner ties the properties window to this one.
                m_EZPstatus.m_thermalProperties_Form.Owner = this;

                // Show it.
                //
                m_EZPstatus.m_thermalProperties_Form.Show();
            }
            else
            {
                if (m_EZPstatus.m_thermalProperties_Form.GetHibernate() == true)
                {
                    m_EZPstatus.m_thermalProperties_Form.SetHibernate(false, whichThermalDevice);
                }
            }

            // Focus is given whether the form was just created, woken or already visible.
            if (m_EZPstatus.m_thermalProperties_Form != null)
            {
                // Now focus it.
                //
                m_EZPstatus.m_thermalProperties_Form.Focus();
            }

            ResumeLayout();
        }

        //*********************************************************
        //
        private void MaterialTanks_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            // Each tile handler passes its own descriptor from m_thermalDevices. This
            // combined-tank tile is visible only in single-heater mode.
            ShowThermalPropertiesForm(m_thermalDevices.MaterialTanks);
        }

        //*********************************************************
        //
        private void BuildTank_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            // The build tank tile is visible only when the tanks have separate heaters.
            ShowThermalPropertiesForm(m_thermalDevices.BuildTank);
        }

        //*********************************************************
        //
        private void SupportTank_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportTank);
        }

        //*********************************************************
        //
        private void SupportLine_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportLine);
        }

        //*********************************************************
        //
        private void SupportJet_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.SupportJet);
        }

        //*********************************************************
        //
        private void BuildLine_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.BuildLine);
        }

        //*********************************************************
        //
        private void BuildJet_ThermalDevice_UC_Click(object sender, EventArgs e)
        {
            ShowThermalPropertiesForm(m_thermalDevices.BuildJet);
        }


        //*********************************************************
        //
        private void Chamber_ThermalDevice_UC_Click(object sender, EventArgs e)
        {

        }

        //*********************************************************
        //
        private void TemperatureInfo_Form_Closed(object sender, EventArgs e)
        {

        }
    }
}
