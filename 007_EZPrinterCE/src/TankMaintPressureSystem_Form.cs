/*
 * Drives the tank maintenance dialog, where the user adds build or support crayon credits by
 * scanning a package tag, opens the printer cover, or reports a cover that failed to open. A 250
 * ms timer polls the printer status and the scan device. Each tick runs HandleScanResult, advances
 * the picture-step counter, then runs UpdateAllData, which steps the instruction picture, enables
 * or disables icons and watches the notice forms for their Done press. An Add click starts a flow
 * that these polls carry forward: scan the package, place the crayon and close the cover, press
 * Ready, then acknowledge the credit notice. OnPaint draws whichever entry of m_images the current
 * image index selects.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;

namespace EZPrinterCE
{
	/// <summary>
	/// Summary description for TankMaintPressureSystem_Form.
	/// </summary>
	public class TankMaintPressureSystem_Form : System.Windows.Forms.Form
	{
		#region IDs for images in m_images array.

		/// <summary>
		/// Indices into m_images chosen by m_imageIndex; c_NoImage (-1) is out of range, so OnPaint
		/// draws nothing for it.
		/// </summary>
		private const int c_NoImage                   = -1;
		private const int c_DualTanks                 =  0;
		private const int c_AddMaterialBuild          =  1;
		private const int c_AddMaterialSupport        =  2;
		private const int c_CloseCover                =  3;
		private const int c_CoverOpenFailed           =  4;
		private const int c_ScanCrayonPackage           = 5;

        /// <summary>
        /// Length of m_images; OnPaint draws only indices from 0 up to one less than this.
        /// </summary>
        private const int c_imageCount              =  6;
 
        /// <summary>
        /// Base values of m_addMaterialHieroglyphicIndex for the three picture sequences.
        /// UserInstructionPictureHandling advances the index by one each second and wraps each
        /// sequence back to its base, so the shown steps are base+1 and up.
        /// </summary>
        private const int c_scanPackageFirstStep    = 10;
        private const int c_buildMaterialFirstStep  = 20;
        private const int c_supportMaterialFirstStep = 30;

		#endregion

		#region Controls

		private IconClickable_UC Done_iconClickable_UC; 
		private System.Windows.Forms.Timer UpdateTankProperties_timer;
		private System.Windows.Forms.Panel imageFootprint_panel;
		private System.ComponentModel.IContainer components;
		private IconClickable_UC AddMaterialBuild_iconClickable_UC;
		private System.Windows.Forms.Panel AddMaterial_panel;
		private System.Windows.Forms.Label PlaceCrayonInTank_label;
		private System.Windows.Forms.Panel separator_panel;
		private System.Windows.Forms.Panel TankMaintenanceAction_panel;
        private IconClickable_UC AddMaterialSupport_iconClickable_UC;
		private IconClickable_UC OpenCover_iconClickable_UC;
		private IconClickable_UC CoverBroken_iconClickable_UC;
        private IconClickable_UC CrayonAdded_iconClickable_UC;
        private System.Windows.Forms.Label ScanCrayonPackage_label;
		#endregion

		#region Constatnts

        /// <summary>
        /// Add clicks refuse to start a scan when the tank already holds this many credits or more.
        /// </summary>
        private const uint   m_maxCreditsPerTankS          = 10;

        #endregion

		#region Private variables
		private EZPstatus                  m_EZPstatus;
        private TankDevices                m_tankDevices;
        private MaterialKind_t             m_addMaterialKind;
        /// <summary>
        /// True from an Add click until the credit notice or the scan-failure notice is
        /// acknowledged; while set, the Done icon is disabled.
        /// </summary>
        private bool                       m_addMaterialUserInteractionRequired;
        /// <summary>
        /// Set after a successful scan; cleared once the cover reports closed, which is when the
        /// Ready icon gets enabled.
        /// </summary>
        private bool                       m_awaitingCoverClosed;
        /// <summary>
        /// Countdowns in timer ticks; each decrements while zero or more and settles at -1, and its
        /// icon may be re-enabled once the count is at or below zero.
        /// </summary>
        private int                        m_iconReenableTimer;
        private int                        m_addBldIconReenableTimer;
        private int                        m_addSptIconReenableTimer;
        /// <summary>
        /// Re-entrancy guard for the timer handler; ticks that arrive while it is set are only
        /// counted in the next field.
        /// </summary>
        private bool                       m_timerTickActive;
        private uint                       m_updateTimerMultipleHitCount;
        /// <summary>
        /// Index of the picture OnPaint draws; it starts at 0, the dual-tank picture.
        /// m_imageIndexLast starts at -1 so the first update always forces a redraw.
        /// </summary>
        private int                        m_imageIndex;
        private int                        m_imageIndexLast = -1;
        /// <summary>
        /// Ticks since the last picture step; -1 means no sequence is running, and the timer only
        /// advances it while it is zero or more.
        /// </summary>
        private int                        m_bigPictureSwapCounter = -1;
        /// <summary>
        /// Current step of the instruction picture sequence, counted from the c_...FirstStep bases;
        /// -1 when idle.
        /// </summary>
        private int                        m_addMaterialHieroglyphicIndex = -1;
        /// <summary>
        /// Filled by the scan device poll; its crayon count is read again when Ready is pressed.
        /// </summary>
        private EZPDatastore.RfidTagScanResult m_lastScanResult; 
        /// <summary>
        /// Non-null while a notice shown by this form waits for its Done press; the timer polls it
        /// and clears the field on acknowledgement.
        /// </summary>
        private UserNotice_Form            m_scanFailed_Form;
        private UserNotice_Form            m_crayonAdded_Form;
		private Image[]                    m_images;
		/// <summary>
		/// Holds the text of the last exception caught while painting.
		/// </summary>
		private string                     m_exceptionMessage = null;
        private bool                       m_ownedBySystemStateForm = false;
        /// <summary>
        /// Indexed by (int)m_addMaterialKind when messages are built, so its order has to follow
        /// the MaterialKind_t values.
        /// </summary>
        private string[] m_materialStr = new String[] { "unknown", "unspecified", "build", "support" };
        #endregion

        /// <summary>
        /// Disposes every loaded picture in m_images.
        /// </summary>
        private void MyDispose()
		{
			if ( m_images != null )
			{
				foreach ( Image image in m_images )
				{
					if ( image != null ) image.Dispose();
				}
			}
		}

        /// <summary>
        /// Pictures are disposed together with the designer components, and only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
                MyDispose();
				components.Dispose();
            }
			base.Dispose( disposing );
		}

		#region Constructor, onLoad

		/// <summary>
		/// Takes the shared printer status object, from which the tank devices and the screen
		/// geometry are read.
		/// </summary>
		public TankMaintPressureSystem_Form(EZPstatus EZPstatus)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_EZPstatus  = EZPstatus;
            m_tankDevices = m_EZPstatus.GetTankDevices();

            #region load images if required and put in array


            if (m_images == null)
			{

				// Picture order must match the c_ index constants above.
				m_images    = new Image[c_imageCount];
				m_images[c_DualTanks]                 = EZPrinterCE.Properties.Resources.Tanks_158x82;
				m_images[c_AddMaterialBuild]          = EZPrinterCE.Properties.Resources.Tanks_MaterialAddBlu_158X96;
                m_images[c_AddMaterialSupport]        = EZPrinterCE.Properties.Resources.Tanks_MaterialAddRed_158X96;
				m_images[c_CloseCover]                = EZPrinterCE.Properties.Resources.Cover_UserClose_158x96;
                m_images[c_CoverOpenFailed]           = EZPrinterCE.Properties.Resources.Cover_UnableToOpen_158X96;
                m_images[c_ScanCrayonPackage]         = EZPrinterCE.Properties.Resources.ScanCrayonPkg_158x96;
            }
            #endregion


            // Centres the form on the primary screen; for example, a 480-wide screen at X 0 and a
            // form Width of 440 give X = (480 - 440) / 2 = 20.
            Point location = m_EZPstatus.GetPrimaryScreenLocation();

			Size   size     = m_EZPstatus.GetPrimaryScreenSize();

			this.Location = new Point(location.X + (size.Width  - this.Width )/2,
									  location.Y + (size.Height - this.Height)/2);
			
		}

		/// <summary>
		/// Stacks alternate controls into shared slots: the cover-broken icon over the Ready icon,
		/// the add-material panel over the action panel, and the scan label over the place-crayon
		/// label, so visibility alone decides which one the user sees. The first UpdateAllData runs
		/// before the timer starts, so the icons are in their right state on first display.
		/// </summary>
		private void TankMaintPressureSystem_Form_Load(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
            this.CoverBroken_iconClickable_UC.Location = this.CrayonAdded_iconClickable_UC.Location;
            CrayonAdded_iconClickable_UC.SendToBack();
            this.AddMaterial_panel.Location = this.TankMaintenanceAction_panel.Location;
            this.ScanCrayonPackage_label.Location = this.PlaceCrayonInTank_label.Location;
            this.CoverBroken_iconClickable_UC.Visible = false;
            m_awaitingCoverClosed = false;
			UpdateAllData();
			UpdateTankProperties_timer.Enabled = true;
			this.ResumeLayout();

		}

        /// <summary>
        /// Only stored and returned here.
        /// </summary>
        public bool OwnedBySystemStateForm
        {
            get { return m_ownedBySystemStateForm; }
            set { m_ownedBySystemStateForm = value; }

        }

        /// <summary>
        /// Stops the timer before closing so no tick runs against the closing form, then disposes
        /// it.
        /// </summary>
        public void CloseOutForm()
        {
            UpdateTankProperties_timer.Enabled = false;
            Close();
            Dispose();
        }
        #endregion

        #region user instrcution picture handling

        /// <summary>
        /// Chooses m_imageIndex for the next paint. When no sequence runs and the cover failed to
        /// open, the cover-failed picture is shown.
        /// </summary>
        private void UserInstructionPictureHandling()
        {

            if (m_bigPictureSwapCounter < 0 
                &&  m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen)
            {
                m_imageIndex = c_CoverOpenFailed;
            }
            // Steps once every 1000/Interval ticks (4 at 250 ms, one second). Step 11 shows the
            // scan picture and falls back to 10, so that picture stays. Steps 21, 22 and 23 show
            // add-build, close-cover and nothing, then wrap to 20. The support steps do the same
            // from 30.
            if (m_bigPictureSwapCounter >= (1000/UpdateTankProperties_timer.Interval))
            {
                m_bigPictureSwapCounter = 0;
                switch (++m_addMaterialHieroglyphicIndex)
                {
                    case c_scanPackageFirstStep + 1: // 11
                        m_imageIndex = c_ScanCrayonPackage;
                        m_addMaterialHieroglyphicIndex = c_scanPackageFirstStep; break;
                    case c_buildMaterialFirstStep + 1:
                        m_imageIndex = c_AddMaterialBuild;                            break;
                    case c_buildMaterialFirstStep + 2:
                        m_imageIndex = c_CloseCover;                                  break;
                    case c_buildMaterialFirstStep + 3:
                        m_imageIndex = c_NoImage;    
                        m_addMaterialHieroglyphicIndex 
                                     = c_buildMaterialFirstStep;                      break;
                    case c_supportMaterialFirstStep + 1:
                        m_imageIndex = c_AddMaterialSupport;                          break;
                    case c_supportMaterialFirstStep + 2:
                        m_imageIndex =  c_CloseCover;                                 break;
                    case c_supportMaterialFirstStep + 3:
                        m_imageIndex = c_NoImage;
                        m_addMaterialHieroglyphicIndex 
                                     = c_supportMaterialFirstStep; break;
                    // Reached, for example, when the index was -1 and became 0; both counters
                    // return to -1, so the timer stops advancing the counter.
                    default:
                        m_addMaterialHieroglyphicIndex = -1;
                        m_bigPictureSwapCounter        = -1;
                        break;
                }
            }
        }
        #endregion


        /// <summary>
        /// Runs each tick before UpdateAllData. While a scan-failure notice is open it only waits
        /// for that notice's Done press and does not poll the scanner. Otherwise it polls the tag
        /// scan device, which returns true only when a result is ready.
        /// </summary>
        private void HandleScanResult()
        {
            if (m_scanFailed_Form != null)
            {
                // An acknowledged failure ends the add flow: the panel hides, UpdateAllData
                // re-enables Done, and the dual-tank picture returns.
                if (m_scanFailed_Form.GetDoneIconPressed())
                {

                    m_scanFailed_Form = null;
                    m_addMaterialUserInteractionRequired = false;
                    m_addMaterialHieroglyphicIndex = -1;
                    AddMaterial_panel.Visible = false;
                    ScanCrayonPackage_label.Visible = false;
                    m_imageIndex = c_DualTanks;
                }
            }
            else if (m_EZPstatus.GetRfidTagScanDevice().GetScanResult(ref m_lastScanResult))
            {
                // Any result ends the scan prompt.
                ScanCrayonPackage_label.Visible = false;
                if (m_lastScanResult.m_resultCode == 1) // success
                {
                    // Success starts the place-crayon picture sequence for the chosen kind at its
                    // base step; the first picture appears after about one second, when the swap
                    // counter reaches 4.
                    switch (m_addMaterialKind)
                    {
                        case MaterialKind_t.BuildMaterial:
                            m_addMaterialHieroglyphicIndex = c_buildMaterialFirstStep;
                            break;
                        case MaterialKind_t.SupportMaterial:
                            m_addMaterialHieroglyphicIndex = c_supportMaterialFirstStep;
                            break;
                        default:
                            m_addMaterialHieroglyphicIndex = -1;
                            break;
                    }

                    m_bigPictureSwapCounter        = 0;
                    // The Ready icon stays disabled until UpdateAllData sees the cover closed.
                    m_awaitingCoverClosed          = true;
                    PlaceCrayonInTank_label.Visible = true;
 
                }
                else // failed
                {

                    UserNotice_Form.NoticeKind_t noticeKind = UserNotice_Form.NoticeKind_t.None;
                    string messageStr = null;
                    // Maps the scanner's result code to a notice kind and a message; codes 5 and 6
                    // name the requested material.
                    switch (m_lastScanResult.m_resultCode)
                    {
                        case 2:  // time_out
						    noticeKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                            messageStr = "Scan request has timed out.";
                            break;
					    case 3:  // failed to access scanner
						    noticeKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                            messageStr = "Tag scanner error (is scanner connected to printer?)";
                            break;
                        case 4:  // byte checksum failure
						    noticeKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
                            messageStr =  "Crayon package tag error (retry 'Add' operation)";
                            break;
					    case 5:  // no material of desired kind
						    noticeKind = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
                            messageStr = String.Format("Package contains no {0} crayons.",
                                                        m_materialStr[(int)m_addMaterialKind]);
                            break;
					    case 6:
						    noticeKind = UserNotice_Form.NoticeKind_t.InvalidCrayonPackage;
						    messageStr = String.Format("No {0} crayons remain in package.",
                                                        m_materialStr[(int)m_addMaterialKind]);
                            break;
                        default: // handle anything unforseen
                            noticeKind = UserNotice_Form.NoticeKind_t.RfidTagScanFailed;
						    messageStr = "Unknown error.";
                            break;
                    }

                    // Kept in m_scanFailed_Form so the next ticks stop polling and wait for the
                    // user's Done press; it is placed centred on this form and 15 pixels lower.
                    m_scanFailed_Form = new UserNotice_Form( m_EZPstatus,	noticeKind, messageStr, 0);
					m_scanFailed_Form.MdiParent               = EZPGUI_MDIContainer.GetMdiParent();
					m_scanFailed_Form.StartPosition           = FormStartPosition.Manual;
					m_scanFailed_Form.FormBorderStyle         = FormBorderStyle.FixedDialog;
					m_scanFailed_Form.Location                = new Point(this.Location.X + (this.Size.Width  - m_scanFailed_Form.Size.Width )/2,
                                                                          this.Location.Y + (this.Size.Height - m_scanFailed_Form.Size.Height)/2 + 15);

                    m_scanFailed_Form.DoneIconVisible         = true;
 					m_scanFailed_Form.Show();
 
                }
            }
        }
        /// <summary>
        /// Per-tick refresh of the picture and icon states. The picture step runs before the redraw
        /// check, so a new image is painted in the same tick.
        /// </summary>
        private void UpdateAllData()
		{
			this.SuspendLayout();

            bool failedToOpenCover = m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen; 

            UserInstructionPictureHandling();
  
            if (m_imageIndexLast != m_imageIndex)
            {
                m_imageIndexLast = m_imageIndex;
                Invalidate(); // force redraw
            }

            // Done stays disabled for the whole add flow.
            Done_iconClickable_UC.Enabled = !m_addMaterialUserInteractionRequired;

            // After an Open click sets the count to 10, the icon comes back ten ticks later (about
            // 2.5 s at 250 ms), and then only if the system allows opening and the add panel is
            // hidden.
            if (m_iconReenableTimer >= 0) m_iconReenableTimer--;
            if (m_iconReenableTimer <= 0)
            {
                this.OpenCover_iconClickable_UC.Enabled = m_EZPstatus.GetSystemCoverOpenAllowed() 
                                                          && !this.AddMaterial_panel.Visible;
            }
            // These count down from the 7200 ticks set by the Ready click.
            if (m_addBldIconReenableTimer >= 0) m_addBldIconReenableTimer--;
            if (m_addSptIconReenableTimer >= 0) m_addSptIconReenableTimer--;
           
            // Closing the cover after a successful scan is what enables the Ready icon.
            if (m_awaitingCoverClosed)
            {
                if (m_EZPstatus.GetPrinterStatus().GetCoverState() == PrinterStatus.CoverState_t.CoverClose)
                {
                    m_awaitingCoverClosed = false;
                    CrayonAdded_iconClickable_UC.Enabled = true;
                }
            }
            
            // cover busted
            CoverBroken_iconClickable_UC.Visible = failedToOpenCover;

            // maintenance actions
            bool buildCreditAllowed   = m_EZPstatus.GetSystemAddBuildMaterialAllowed()   && !failedToOpenCover;
            bool supportCreditAllowed = m_EZPstatus.GetSystemAddSupportMaterialAllowed() && !failedToOpenCover;

            // Re-evaluated every tick, so these assignments override the disable done in the Add
            // click; the add panel, brought to the front over the action panel, hides the Add
            // icons meanwhile.
            this.AddMaterialBuild_iconClickable_UC.Enabled   = buildCreditAllowed   && m_addBldIconReenableTimer <= 0;
            this.AddMaterialSupport_iconClickable_UC.Enabled = supportCreditAllowed && m_addSptIconReenableTimer <= 0;

            // An acknowledged credit notice closes the add flow and restores the idle picture.
            if (m_crayonAdded_Form != null && m_crayonAdded_Form.GetDoneIconPressed())
            {

                m_crayonAdded_Form = null;
                m_addMaterialUserInteractionRequired = false;
                m_addMaterialHieroglyphicIndex = -1;
                AddMaterial_panel.Visible = false;
                this.PlaceCrayonInTank_label.Visible = false;
                m_imageIndex = c_DualTanks;
            }
 
            this.ResumeLayout();
        }	
		
        /// <summary>
        /// The timer runs at the 250 ms interval set in the designer code.
        /// </summary>
        private void UpdateTankProperties_timer_Tick(object sender, System.EventArgs e)
		{	
            // maximize responsiveness

            if (IsDisposed)
            {
                // A tick can still arrive after disposal; the timer is stopped and nothing else
                // runs.
                UpdateTankProperties_timer.Enabled = false;
                return;
            }

			// Skips the whole update if a previous tick is still inside it.
			if (!m_timerTickActive)
			{
				m_timerTickActive = true;
                HandleScanResult();
                // The counter advances only while a picture sequence runs (zero or more). It
                // advances after the scan poll, which may have just reset it to 0.
                if ( m_bigPictureSwapCounter >= 0 )  m_bigPictureSwapCounter++; 
					UpdateAllData();
				m_timerTickActive = false;
			}
			else
			{
				m_updateTimerMultipleHitCount++;
			}			
		}

		/// <summary>
		/// Draws the selected picture at the top-left of imageFootprint_panel, which stays hidden
		/// and only marks the drawing area. Out-of-range indices such as c_NoImage draw nothing and
		/// leave the background. Exceptions from drawing are caught and stored in
		/// m_exceptionMessage.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{

			if ( m_images != null )
			{
				if (m_imageIndex >= 0 && m_imageIndex < c_imageCount)
				{
					try 
						{
							if (m_images[m_imageIndex] != null)
							{
								e.Graphics.DrawImage(m_images[m_imageIndex], imageFootprint_panel.Left, imageFootprint_panel.Top); 
							}
						}

					catch ( Exception ex) 
						{
							m_exceptionMessage = ex.ToString();
						}

				}
			}
		}

        #region event handlers
        /// <summary>
        /// Bound to both Click and DoubleClick.
        /// </summary>
        private void Done_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            CloseOutForm();
        }

        /// <summary>
        /// Starts an add-build flow, unless the printer already has m_maxCreditsPerTankS or more
        /// build credits; in that case it shows an untracked notice and changes nothing else.
        /// Starting the flow shows the scan prompt over the action icons, blocks Done, starts the
        /// scan-picture sequence at step 10, and sends the credit removal request for build
        /// material to the printer status object.
        /// </summary>
        private void AddMaterialBuild_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            if (m_tankDevices.GetBuildCredits() >= m_maxCreditsPerTankS)
            {
                string messageStr = "Printer already has max build credits.";

                UserNotice_Form form = new UserNotice_Form(m_EZPstatus, 
                                                           UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, 
                                                           messageStr, 
                                                           c_scanPackageFirstStep);

                form.MdiParent               = EZPGUI_MDIContainer.GetMdiParent();
                form.StartPosition           = FormStartPosition.Manual;
                form.FormBorderStyle         = FormBorderStyle.FixedDialog;
                form.Location                = new Point(this.Location.X + (this.Size.Width  - form.Size.Width )/2,
                                                         this.Location.Y + (this.Size.Height - form.Size.Height)/2 + 15);
                form.DoneIconVisible         = true;
                form.Show();
                return;

            }
 
            AddMaterialBuild_iconClickable_UC.Enabled  = false;
            ScanCrayonPackage_label.Visible            = true;
            AddMaterial_panel.BringToFront();
            AddMaterial_panel.Visible                  = true;
            m_addMaterialUserInteractionRequired       = true;
            m_addMaterialHieroglyphicIndex             = c_scanPackageFirstStep;
            m_bigPictureSwapCounter                    = 0;
            m_addMaterialKind                          = MaterialKind_t.BuildMaterial;
            m_EZPstatus.CmdPackageCreditRemovalRequested(m_addMaterialKind);
         }

        /// <summary>
        /// Same flow as the build handler, for support material and support credits.
        /// </summary>
        private void AddMaterialSupport_iconClickable_UC_Click(object sender, System.EventArgs e)
        {

            if (m_tankDevices.GetSupportCredits() >= m_maxCreditsPerTankS)
            {
                string messageStr = "Printer already has max support credits.";

                UserNotice_Form form = new UserNotice_Form(m_EZPstatus, 
                                                           UserNotice_Form.NoticeKind_t.PrinterHasMaxCredits, 
                                                           messageStr, 
                                                           c_scanPackageFirstStep);

                form.MdiParent               = EZPGUI_MDIContainer.GetMdiParent();
                form.StartPosition           = FormStartPosition.Manual;
                form.FormBorderStyle         = FormBorderStyle.FixedDialog;
                form.Location                = new Point(this.Location.X + (this.Size.Width  - form.Size.Width )/2,
                                                         this.Location.Y + (this.Size.Height - form.Size.Height)/2 + 15);
                form.DoneIconVisible         = true;
                form.Show();
                return;

            }
            AddMaterialSupport_iconClickable_UC.Enabled = false;
            ScanCrayonPackage_label.Visible          = true;
            AddMaterial_panel.BringToFront();
            AddMaterial_panel.Visible                = true;
            m_addMaterialUserInteractionRequired     = true;
            m_addMaterialHieroglyphicIndex           = c_scanPackageFirstStep;
            m_bigPictureSwapCounter                  = 0;
            m_addMaterialKind                        = MaterialKind_t.SupportMaterial;
            m_EZPstatus.CmdPackageCreditRemovalRequested(m_addMaterialKind);

        }

        /// <summary>
        /// Shows a cover-open-failed notice centred over this form; the notice is not tracked, so
        /// nothing here waits for its Done press.
        /// </summary>
        private void CoverBroken_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            this.SuspendLayout();
			UserNotice_Form CoverBroke_form = new UserNotice_Form(m_EZPstatus,
                                                               UserNotice_Form.NoticeKind_t.CoverOpenFailed,
                                                               null, 5);

			CoverBroke_form.MdiParent       = EZPGUI_MDIContainer.GetMdiParent();
			CoverBroke_form.StartPosition   = FormStartPosition.Manual;
			CoverBroke_form.FormBorderStyle = FormBorderStyle.FixedDialog;
			CoverBroke_form.Location        = new Point(this.Location.X + (this.Size.Width  - CoverBroke_form.Size.Width )/2,
														this.Location.Y + (this.Size.Height - CoverBroke_form.Size.Height)/2 + 15);

            CoverBroke_form.DoneIconVisible = true;
			CoverBroke_form.Show();
            this.ResumeLayout();
        }

        /// <summary>
        /// Confirms the crayon was placed. It disables Ready and blocks the matching Add icon for
        /// 1800000 / Interval = 7200 ticks (30 minutes at 250 ms). It then reports the printer's
        /// current credits together with the package count from the last scan. The notice is held
        /// in m_crayonAdded_Form until UpdateAllData sees its Done press. A material kind other
        /// than build or support leaves the notice kind None and both counts at 0.
        /// </summary>
        private void CrayonAdded_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            UserNotice_Form.NoticeKind_t noticeKind = UserNotice_Form.NoticeKind_t.None;
            uint credit = 0;
            uint crayonsRemainingInPackage = 0;

            CrayonAdded_iconClickable_UC.Enabled = false;
            int iconReenableDurationTimer        = 1800000/UpdateTankProperties_timer.Interval;

            switch (m_addMaterialKind)
            {
                case MaterialKind_t.BuildMaterial:
                    m_addBldIconReenableTimer = iconReenableDurationTimer;
                    noticeKind                = UserNotice_Form.NoticeKind_t.BuildCreditAdded;
                    credit                    = m_tankDevices.GetBuildCredits();
                    crayonsRemainingInPackage = m_lastScanResult.m_updatedCrayonCount;
                    break;
                case MaterialKind_t.SupportMaterial:
                    m_addSptIconReenableTimer = iconReenableDurationTimer;
                    noticeKind                = UserNotice_Form.NoticeKind_t.SupportCreditAdded;
                    credit                    = m_tankDevices.GetSupportCredits();
                    crayonsRemainingInPackage = m_lastScanResult.m_updatedCrayonCount;
                   break;
            }

            string messageStr = String.Format("Printer now has {0} {1} credit(s); {2} {1} credit(s) remain in package",
                                               credit, m_materialStr[(int)m_addMaterialKind], crayonsRemainingInPackage);

            m_crayonAdded_Form = new UserNotice_Form(m_EZPstatus, noticeKind, messageStr,
                                                     0);
            m_crayonAdded_Form.MdiParent       = EZPGUI_MDIContainer.GetMdiParent();
            m_crayonAdded_Form.StartPosition   = FormStartPosition.Manual;
            m_crayonAdded_Form.FormBorderStyle = FormBorderStyle.FixedDialog;
            m_crayonAdded_Form.Location        = new Point(this.Location.X + (this.Size.Width  - m_crayonAdded_Form.Size.Width )/2,
                                                           this.Location.Y + (this.Size.Height - m_crayonAdded_Form.Size.Height)/2 + 15);
            m_crayonAdded_Form.DoneIconVisible = true;
            m_crayonAdded_Form.Show();

        }

        /// <summary>
        /// Sends the cover-open command and keeps the Open icon disabled for ten ticks through
        /// m_iconReenableTimer.
        /// </summary>
        private void OpenCover_iconClickable_UC_Click(object sender, System.EventArgs e)
        {
            OpenCover_iconClickable_UC.Enabled = false;
            m_EZPstatus.CmdCoverOpen();
            m_iconReenableTimer = 10;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TankMaintPressureSystem_Form));
            this.UpdateTankProperties_timer = new System.Windows.Forms.Timer();
            this.AddMaterial_panel = new System.Windows.Forms.Panel();
            this.ScanCrayonPackage_label = new System.Windows.Forms.Label();
            this.PlaceCrayonInTank_label = new System.Windows.Forms.Label();
            this.CoverBroken_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.CrayonAdded_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.imageFootprint_panel = new System.Windows.Forms.Panel();
            this.separator_panel = new System.Windows.Forms.Panel();
            this.TankMaintenanceAction_panel = new System.Windows.Forms.Panel();
            this.AddMaterialBuild_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.AddMaterialSupport_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.OpenCover_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
            this.AddMaterial_panel.SuspendLayout();
            this.TankMaintenanceAction_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UpdateTankProperties_timer
            // 
            this.UpdateTankProperties_timer.Interval = 250;
            this.UpdateTankProperties_timer.Tick += new System.EventHandler(this.UpdateTankProperties_timer_Tick);
            // 
            // AddMaterial_panel
            // 
            this.AddMaterial_panel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AddMaterial_panel.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterial_panel.Controls.Add(this.ScanCrayonPackage_label);
            this.AddMaterial_panel.Controls.Add(this.PlaceCrayonInTank_label);
            this.AddMaterial_panel.Controls.Add(this.CoverBroken_iconClickable_UC);
            this.AddMaterial_panel.Controls.Add(this.CrayonAdded_iconClickable_UC);
            this.AddMaterial_panel.Location = new System.Drawing.Point(53, 211);
            this.AddMaterial_panel.Name = "AddMaterial_panel";
            this.AddMaterial_panel.Size = new System.Drawing.Size(340, 80);
            this.AddMaterial_panel.Visible = false;
            // 
            // ScanCrayonPackage_label
            // 
            this.ScanCrayonPackage_label.Location = new System.Drawing.Point(42, 4);
            this.ScanCrayonPackage_label.Name = "ScanCrayonPackage_label";
            this.ScanCrayonPackage_label.Size = new System.Drawing.Size(257, 72);
            this.ScanCrayonPackage_label.Text = "Scan tag on crayon package using tag scanner connected to printer.";
            this.ScanCrayonPackage_label.Visible = false;
            // 
            // PlaceCrayonInTank_label
            // 
            this.PlaceCrayonInTank_label.Location = new System.Drawing.Point(3, 5);
            this.PlaceCrayonInTank_label.Name = "PlaceCrayonInTank_label";
            this.PlaceCrayonInTank_label.Size = new System.Drawing.Size(257, 72);
            this.PlaceCrayonInTank_label.Text = "Remove tank cap, place crayon into tank, replace cap, and close cover.  Then press" +
                " ready.";
            this.PlaceCrayonInTank_label.Visible = false;
            // 
            // CoverBroken_iconClickable_UC
            // 
            this.CoverBroken_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CoverBroken_iconClickable_UC.DisabledImage = null;
            this.CoverBroken_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CoverBroken_iconClickable_UC.EnabledImage")));
            this.CoverBroken_iconClickable_UC.GrayscaleLevel = 3;
            this.CoverBroken_iconClickable_UC.IconName = "";
            this.CoverBroken_iconClickable_UC.IconNameVisible = true;
            this.CoverBroken_iconClickable_UC.Location = new System.Drawing.Point(138, 8);
            this.CoverBroken_iconClickable_UC.Name = "CoverBroken_iconClickable_UC";
            this.CoverBroken_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CoverBroken_iconClickable_UC.TabIndex = 99;
            this.CoverBroken_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CoverBroken_iconClickable_UC.Visible = false;
            this.CoverBroken_iconClickable_UC.Click += new System.EventHandler(this.CoverBroken_iconClickable_UC_Click);
            // 
            // CrayonAdded_iconClickable_UC
            // 
            this.CrayonAdded_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.CrayonAdded_iconClickable_UC.DisabledImage = ((System.Drawing.Image)(resources.GetObject("CrayonAdded_iconClickable_UC.DisabledImage")));
            this.CrayonAdded_iconClickable_UC.Enabled = false;
            this.CrayonAdded_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("CrayonAdded_iconClickable_UC.EnabledImage")));
            this.CrayonAdded_iconClickable_UC.GrayscaleLevel = 3;
            this.CrayonAdded_iconClickable_UC.IconName = "Ready";
            this.CrayonAdded_iconClickable_UC.IconNameVisible = true;
            this.CrayonAdded_iconClickable_UC.Location = new System.Drawing.Point(265, 5);
            this.CrayonAdded_iconClickable_UC.Name = "CrayonAdded_iconClickable_UC";
            this.CrayonAdded_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.CrayonAdded_iconClickable_UC.TabIndex = 37;
            this.CrayonAdded_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.CrayonAdded_iconClickable_UC.Click += new System.EventHandler(this.CrayonAdded_iconClickable_UC_Click);
            // 
            // imageFootprint_panel
            // 
            this.imageFootprint_panel.BackColor = System.Drawing.Color.Ivory;
            this.imageFootprint_panel.Location = new System.Drawing.Point(164, 14);
            this.imageFootprint_panel.Name = "imageFootprint_panel";
            this.imageFootprint_panel.Size = new System.Drawing.Size(158, 96);
            this.imageFootprint_panel.Visible = false;
            // 
            // separator_panel
            // 
            this.separator_panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separator_panel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.separator_panel.Location = new System.Drawing.Point(10, 147);
            this.separator_panel.Name = "separator_panel";
            this.separator_panel.Size = new System.Drawing.Size(420, 2);
            // 
            // TankMaintenanceAction_panel
            // 
            this.TankMaintenanceAction_panel.BackColor = System.Drawing.Color.Ivory;
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialBuild_iconClickable_UC);
            this.TankMaintenanceAction_panel.Controls.Add(this.AddMaterialSupport_iconClickable_UC);
            this.TankMaintenanceAction_panel.Location = new System.Drawing.Point(91, 152);
            this.TankMaintenanceAction_panel.Name = "TankMaintenanceAction_panel";
            this.TankMaintenanceAction_panel.Size = new System.Drawing.Size(340, 80);
            // 
            // AddMaterialBuild_iconClickable_UC
            // 
            this.AddMaterialBuild_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialBuild_iconClickable_UC.DisabledImage = null;
            this.AddMaterialBuild_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialBuild_iconClickable_UC.EnabledImage")));
            this.AddMaterialBuild_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialBuild_iconClickable_UC.IconName = "Add Build";
            this.AddMaterialBuild_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialBuild_iconClickable_UC.Location = new System.Drawing.Point(167, 8);
            this.AddMaterialBuild_iconClickable_UC.Name = "AddMaterialBuild_iconClickable_UC";
            this.AddMaterialBuild_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialBuild_iconClickable_UC.TabIndex = 60;
            this.AddMaterialBuild_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialBuild_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialBuild_iconClickable_UC_Click);
            // 
            // AddMaterialSupport_iconClickable_UC
            // 
            this.AddMaterialSupport_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.AddMaterialSupport_iconClickable_UC.DisabledImage = null;
            this.AddMaterialSupport_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("AddMaterialSupport_iconClickable_UC.EnabledImage")));
            this.AddMaterialSupport_iconClickable_UC.GrayscaleLevel = 3;
            this.AddMaterialSupport_iconClickable_UC.IconName = "Add Support";
            this.AddMaterialSupport_iconClickable_UC.IconNameVisible = true;
            this.AddMaterialSupport_iconClickable_UC.Location = new System.Drawing.Point(73, 8);
            this.AddMaterialSupport_iconClickable_UC.Name = "AddMaterialSupport_iconClickable_UC";
            this.AddMaterialSupport_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.AddMaterialSupport_iconClickable_UC.TabIndex = 64;
            this.AddMaterialSupport_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.AddMaterialSupport_iconClickable_UC.Click += new System.EventHandler(this.AddMaterialSupport_iconClickable_UC_Click);
            // 
            // OpenCover_iconClickable_UC
            // 
            this.OpenCover_iconClickable_UC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenCover_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.OpenCover_iconClickable_UC.DisabledImage = null;
            this.OpenCover_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("OpenCover_iconClickable_UC.EnabledImage")));
            this.OpenCover_iconClickable_UC.GrayscaleLevel = 3;
            this.OpenCover_iconClickable_UC.IconName = "Open";
            this.OpenCover_iconClickable_UC.IconNameVisible = true;
            this.OpenCover_iconClickable_UC.Location = new System.Drawing.Point(18, 168);
            this.OpenCover_iconClickable_UC.Name = "OpenCover_iconClickable_UC";
            this.OpenCover_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.OpenCover_iconClickable_UC.TabIndex = 65;
            this.OpenCover_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.OpenCover_iconClickable_UC.Click += new System.EventHandler(this.OpenCover_iconClickable_UC_Click);
            // 
            // Done_iconClickable_UC
            // 
            this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
            this.Done_iconClickable_UC.DisabledImage = null;
            this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
            this.Done_iconClickable_UC.GrayscaleLevel = 3;
            this.Done_iconClickable_UC.IconName = "Done";
            this.Done_iconClickable_UC.IconNameVisible = true;
            this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
            this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
            this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
            this.Done_iconClickable_UC.TabIndex = 13;
            this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
            this.Done_iconClickable_UC.DoubleClick += new System.EventHandler(this.Done_iconClickable_UC_Click);
            this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
            // 
            // TankMaintPressureSystem_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.ClientSize = new System.Drawing.Size(438, 235);
            this.ControlBox = false;
            this.Controls.Add(this.imageFootprint_panel);
            this.Controls.Add(this.AddMaterial_panel);
            this.Controls.Add(this.TankMaintenanceAction_panel);
            this.Controls.Add(this.OpenCover_iconClickable_UC);
            this.Controls.Add(this.Done_iconClickable_UC);
            this.Controls.Add(this.separator_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TankMaintPressureSystem_Form";
            this.Text = "Tank Maintenance";
            this.Load += new System.EventHandler(this.TankMaintPressureSystem_Form_Load);
            this.AddMaterial_panel.ResumeLayout(false);
            this.TankMaintenanceAction_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
