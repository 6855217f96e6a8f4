/*
 * Shows printer, software and circuit-board details on a full-screen dialog, together with the
 * device's IPv4 address. The constructor builds the designer controls, replaces the two
 * picture-box images with project resources and centres the form on the primary screen. Load then
 * reads one MachineSpecs snapshot from the shared EZPstatus, writes each value into its label and
 * sizes the form to the primary screen. The Back icon and the parent both close the form through
 * CloseOutForm, which also disposes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EZPrinterCE
{
    public partial class AboutSystem_Form : Form
    {
        EZPstatus m_EZPstatus;
        bool m_ownedBySystemStateForm;

        public AboutSystem_Form(EZPstatus EZPstatus)
        {
            InitializeComponent();
            m_EZPstatus = EZPstatus;
            setManufacturerSpecificImages();

            // Centring uses the designed size of 474x249, because Load has not yet resized the
            // form; on an 800x480 screen at (0,0) this gives X = (800-474)/2 = 163 and Y =
            // (480-249)/2 = 115.
            Point screenLocation = m_EZPstatus.GetPrimaryScreenLocation();
            Size screenSize = m_EZPstatus.GetPrimaryScreenSize();
            this.Location = new Point(screenLocation.X + (screenSize.Width - this.Width) / 2,
                screenLocation.Y + (screenSize.Height - this.Height) / 2);
        }

        /// <summary>
        /// Overwrites the images the designer loaded from the form's resource file with images from
        /// Properties.Resources.
        /// </summary>
        private void setManufacturerSpecificImages()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutSystem_Form));

            // 3Ztouch-specific dialog drawings
            ZalbefenName_pictureBox.Image = (Properties.Resources.ZalbefenName_pictureBox_Image);
            MelraviaLogo_pictureBox.Image = (Properties.Resources.MelraviaLogo_pictureBox_Image);
        }

        // -------------------------------------------------------------------------------
        // Software System Status Form Stuff
        // -------------------------------------------------------------------------------
        private void AboutSystem_Form_Load(object sender, EventArgs e)
        {
            // Paired with ResumeLayout at the end, so the resize and all label updates trigger a
            // single layout pass.
            this.SuspendLayout(); 

            // use the primary monitor screen size as the overall size for this form
            this.Size = m_EZPstatus.GetPrimaryScreenSize();

            // hardware stuff
            MachineSpecs machSpecs = m_EZPstatus.GetMachineSpecs();
            About_PrinterModel_label.Text = machSpecs.GetMachineKindString();
            // string.Format("{0}", ...) turns whatever type the getter returns into text, and a
            // null argument becomes an empty string.
            About_PrinterSN_label.Text = string.Format("{0}", machSpecs.GetPrinterSN() );
            About_PrinterMfgDate_label.Text = string.Format("{0}", machSpecs.GetPrinterMfgDateStr() );
            About_PrinterOpHours_label.Text = string.Format("{0}", machSpecs.GetOperatingHours() );

            // software stuff
            About_ControlSWver_label.Text = machSpecs.GetControlVersionNumberStr();
            About_ControlSWdate_label.Text = machSpecs.GetControlBuildDateStr();
            About_GUISWver_label.Text = machSpecs.GetGUIVersionNumberStr();
            About_GUIdate_label.Text = machSpecs.GetGUIBuildDateStr();
            About_DriverSWver_label.Text = machSpecs.GetDriverVersionNumberStr();
            About_DriverSWdate_label.Text = machSpecs.GetDriverBuildDateStr();

            // misc stuff
            About_BackplaneSN_label.Text = string.Format("{0}", machSpecs.GetBackplaneSN() );
            About_BackplaneRev_label.Text = string.Format("{0}", machSpecs.GetBackplaneRev() );
            About_BackplaneMfgDate_label.Text = string.Format("{0}", machSpecs.GetBackplaneMfgDateStr() );
            About_ControlBdSN_label.Text = string.Format("{0}", machSpecs.GetControlBdSN() );
            About_ControlBdRev_label.Text = string.Format("{0}", machSpecs.GetControlBdRev() );
            About_ControlBdMfgDate_label.Text = string.Format("{0}", machSpecs.GetControlBdMfgDateStr() );
            About_HeatersRev_label.Text = string.Format("{0}", machSpecs.GetHeatersRev() );
            About_PLDrev_label.Text = string.Format("{0}", machSpecs.GetPLDrev() );
            About_MDSrev_label.Text = string.Format("{0}", machSpecs.GetMDSrev() );
            About_cameraRev_label.Text = string.Format("{0}", machSpecs.GetCamerRev() );
            // Both protocol labels keep the "GCP:" prefix of their designer placeholder text.
            About_GuiProtVer_label.Text = string.Format("GCP: {0}", machSpecs.GetGuiProtocolVersion() );
            About_CtlProtVer_label.Text = string.Format("GCP: {0}", machSpecs.GetControlProtocolVersion() );

            // setup stuff
            GoBack_iconClickable48x48_UC.IconNameVisible = m_EZPstatus.GetShowIconNames();
            // The designer starts both IP labels hidden, so they are shown here before the address
            // is filled in.
            this.IPAddressName_label.Visible = true;
            this.IPAddressValue_label.Visible = true;
            IPHostEntry host;
            string localIP = "?";
            // Keeps the last IPv4 address in the list, skipping IPv6. The label shows "?" when
            // there is none or the host lookup fails.
            try
            {
                // Only SocketException is caught, so any other exception from the lookup
                // propagates out of Load.
                host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        localIP = ip.ToString();
                    }
                }
            }
            catch (SocketException)
            {
            }
            IPAddressValue_label.Text = localIP;

            this.ResumeLayout();
        }

		// Close out this form from the parent.
		public void CloseOutForm()
		{
			// Close this form
			this.Close();
			// After this call the form is disposed, so callers must not show or touch it again.
			this.Dispose();
		}

        /// <summary>
        /// Only stored and returned here; nothing in this class reads the flag.
        /// </summary>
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

        private void GoBack_iconClickable_UC_Click(object sender, EventArgs e)
        {
            // Uses the same close-and-dispose path that a parent uses.
            this.CloseOutForm();
        }

        private void AboutSystem_Form_Closed(object sender, EventArgs e)
        {
        }
    }
}
