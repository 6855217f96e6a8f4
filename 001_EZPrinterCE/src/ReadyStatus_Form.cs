/*
 * Shows a small status window that polls the printer's subsystem models on a timer and shows one
 * icon per active fault or caution, or an all-is-well picture when none is active. The constructor
 * centers the form, and Load fetches the device models from the shared EZPstatus object and starts
 * the timer. Each tick runs UpdateAllData, which recomputes a set of problem and advisory flags,
 * rebuilds the icon row through RedrawAllIcons only when some flag changed, and then pushes each
 * model's current detailed state into whichever icons exist. Clicking an icon opens a detail form,
 * and most of these forms are stored back on EZPstatus so that a live one is not opened twice.
 * CloseOutForm stops the timer, disposes the form and clears EZPstatus's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EZPrinterCE {
	/// <summary>
	/// Status window tied to the single EZPstatus instance passed to the constructor. Every device
	/// model it reads is fetched in Load, so UpdateAllData must not run before Load has filled
	/// those fields.
	/// </summary>
	public class ReadyStatus_Form : System.Windows.Forms.Form {
		/// <summary>
		/// Number of entries in m_iconLocations and the bound checked by RedrawAllIcons and
		/// AddIcon. Slot indexes are pre-incremented from zero, so at most nine icons are placed,
		/// in slots 1 to 9.
		/// </summary>
		private const int MAX_ICONS = 10;

		// Members declared by designer to support the Form.
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Done button. Its click stops the timer and tears the form down through CloseOutForm.
		/// </summary>
		private IconClickable_UC Done_iconClickable_UC;
		/// <summary>
		/// Polling timer. Load enables it, and its Tick handler drives UpdateAllData.
		/// </summary>
		private System.Windows.Forms.Timer ReadyStatusUpdate_timer;

		/// <summary>
		/// Hidden at start and made visible only after an update finds that the last redraw
		/// produced zero icons.
		/// </summary>
		private System.Windows.Forms.PictureBox AllIsWell_pictureBox;
		/// <summary>
		/// Visible from Load until the first UpdateAllData finishes. Load moves it onto the same
		/// spot as AllIsWell_pictureBox.
		/// </summary>
		private System.Windows.Forms.PictureBox PleaseWait_pictureBox;
		
		/// <summary>
		/// Shared hub that supplies the device models and holds references to the detail forms
		/// opened from the icons.
		/// </summary>
		private EZPstatus m_EZPstatus;

		/// <summary>
		/// Count returned by the most recent RedrawAllIcons. It stays 0 until some flag change
		/// forces a redraw. On a first tick where every flag is still false, no redraw happens and
		/// this 0 is what makes the all-is-well picture appear.
		/// </summary>
		private int			m_activeIconCount = 0;
		/// <summary>
		/// The flags below are recomputed on every UpdateAllData. A Problem flag marks a fault and
		/// an Advisory flag marks a caution for the same subsystem. Where a subsystem has both, its
		/// advisory icon is drawn only when the problem flag is false, so a subsystem never shows
		/// two icons.
		/// </summary>
		private bool		m_cableProblem = false;
		private bool		m_cameraProblem = false;
		private bool		m_cameraAdvisory = false;
		private bool		m_carriageProblem = false;
		private bool		m_commProblem = false;
		private bool		m_commAdvisory = false;
		private bool		m_coverAdvisory = false;
		private bool		m_cutterProblem = false;
		private bool		m_cutterAdvisory = false;
		private bool		m_filterAdvisory = false;
		private bool		m_bldJetProblem = false;
		private bool		m_sptJetProblem = false;		
		private bool		m_jobProblem = false;
		private bool		m_jobAdvisory = false;
		private bool		m_MDSProblem = false;
		private bool		m_MDSAdvisory = false;
		private bool		m_paperProblem = false;
		private bool		m_paperAdvisory = false;
		private bool		m_plateProblem = false;
		private bool		m_plateAdvisory = false;
		private bool		m_tableProblem = false;
		private bool		m_tableAdvisory = false;
		private bool		m_tankProblem = false;
		private bool		m_tankAdvisory = false;
		private bool		m_thermalProblem = false;
		private bool		m_thermalAdvisory = false;
		private bool		m_vacuumProblem = false;
		private bool		m_vacuumAdvisory = false;
        /// <summary>
        /// Used only on all-in-one printers, where it is true when build or support material is
        /// short. It is folded into m_tankProblem and is not compared on its own, so it triggers a
        /// redraw only by changing that flag.
        /// </summary>
        private bool        m_materialShortage = false;

		/// <summary>
		/// Model references are fetched once in Load. Each icon field is null whenever no icon of
		/// that kind is shown, and UpdateAllData uses that null test to decide which icons get
		/// fresh status.
		/// </summary>
		private PrinterStatus			m_printerStatus           = null;
		private CableCollection			m_cableCollection         = null;
		private CableStatusIcon48x48_UC m_cableStatusIcon         = null;
		private CameraDevice			m_cameraDevice            = null;
		private CameraStatusIcon48x48_UC	m_cameraStatusIcon        = null;
		private CarriageDevice			m_carriageDevice		  = null;
		private CarriageStatusIcon48x48_UC		m_carriageStatusIcon	  = null;
		private CommConnectStatusIcon_48x48_UC m_commConnectStatusIcon  = null;
		private CoverStatusIcon48x48_UC m_coverStatusIcon		  = null;
		private CutterVacuumDevices		m_cutterVacuumDevices     = null;
		private CutterStatusIcon48x48_UC		m_cutterStatusIcon        = null;
		private VacuumStatusIcon48x48_UC	m_vacuumStatusIcon        = null;

		private FilterStatusIcon48x48_UC		m_filterStatusIcon		  = null;
		private JetDevices				m_jetDevices		      = null;
		private PrintheadStatusIcon48x48_UC m_jetBldStatusIcon        = null;
		private PrintheadStatusIcon48x48_UC		m_jetSptStatusIcon		  = null;
		private JobModel				m_jobModel                = null;
		private JobStatusIcon48x48_UC   m_jobStatusIcon           = null;
		private MDSDevice				m_MDSDevice               = null;
		private MDSStatusIcon48x48_UC	m_MDSStatusIcon  		  = null;
		private PaperDevice				m_paperDevice             = null;
		private PaperStatusIcon48x48_UC m_paperStatusIcon         = null;
		private PlateDevice				m_plateDevice             = null;
		private PlateStatusIcon48x48_UC m_plateStatusIcon         = null;
		private TableDevice				m_tableDevice             = null;
		private TableStatusIcon48x48_UC m_tableStatusIcon         = null;
		private TankDevices				m_tankDevices             = null;
		private TankStatusIcon48x48_UC  m_tankStatusIcon          = null;
		private ThermalDevices			m_thermalDevices          = null;
		private ThermalStatusIcon30x48_UC  m_thermalStatusIcon          = null;

		/// <summary>
		/// Set while UpdateAllData runs inside a tick, so an overlapping tick skips the update
		/// instead of running it a second time.
		/// </summary>
		private bool m_timerTickActive          = false;
		/// <summary>
		/// Counts ticks that arrived while an update was still in progress. This class only
		/// increments it.
		/// </summary>
		private uint m_updateTimerMultipleHitCount = 0;
		/// <summary>
		/// Backing flag for OwnedBySystemStateForm. The constructor sets it to true.
		/// </summary>
		private bool m_ownedBySystemStateForm   = false;
		
		/// <summary>
		/// Disposes the designer components. Icon controls still in Controls are disposed by the
		/// base Form together with its other child controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		# region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadyStatus_Form));
			this.Done_iconClickable_UC = new EZPrinterCE.IconClickable_UC();
			this.ReadyStatusUpdate_timer = new System.Windows.Forms.Timer();
			this.AllIsWell_pictureBox = new System.Windows.Forms.PictureBox();
			this.PleaseWait_pictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// Done_iconClickable_UC
			// 
			this.Done_iconClickable_UC.BackColor = System.Drawing.Color.Ivory;
			this.Done_iconClickable_UC.DisabledImage = null;
			this.Done_iconClickable_UC.EnabledImage = ((System.Drawing.Image)(resources.GetObject("Done_iconClickable_UC.EnabledImage")));
			this.Done_iconClickable_UC.IconName = "Done";
			this.Done_iconClickable_UC.IconNameVisible = true;
			this.Done_iconClickable_UC.Location = new System.Drawing.Point(5, 10);
			this.Done_iconClickable_UC.Name = "Done_iconClickable_UC";
			this.Done_iconClickable_UC.Size = new System.Drawing.Size(64, 64);
			this.Done_iconClickable_UC.TabIndex = 23;
			this.Done_iconClickable_UC.TransparentColor = System.Drawing.Color.White;
			this.Done_iconClickable_UC.Click += new System.EventHandler(this.Done_iconClickable_UC_Click);
			// 
			// ReadyStatusUpdate_timer
			// 
			this.ReadyStatusUpdate_timer.Tick += new System.EventHandler(this.ReadyStatusUpdate_timer_Tick);
			// 
			// AllIsWell_pictureBox
			// 
			this.AllIsWell_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AllIsWell_158x96")));
			this.AllIsWell_pictureBox.Location = new System.Drawing.Point(121, 66);
			this.AllIsWell_pictureBox.Name = "AllIsWell_pictureBox";
			this.AllIsWell_pictureBox.Size = new System.Drawing.Size(158, 96);
			this.AllIsWell_pictureBox.Visible = false;
			// 
			// PleaseWait_pictureBox
			// 
			this.PleaseWait_pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PleaseWait_pictureBox.Image")));
			this.PleaseWait_pictureBox.Location = new System.Drawing.Point(169, 108);
			this.PleaseWait_pictureBox.Name = "PleaseWait_pictureBox";
			this.PleaseWait_pictureBox.Size = new System.Drawing.Size(158, 96);
			// 
			// ReadyStatus_Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Ivory;
			this.ClientSize = new System.Drawing.Size(398, 207);
			this.ControlBox = false;
			this.Controls.Add(this.PleaseWait_pictureBox);
			this.Controls.Add(this.AllIsWell_pictureBox);
			this.Controls.Add(this.Done_iconClickable_UC);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReadyStatus_Form";
			this.Text = "Ready Status";
			this.Load += new System.EventHandler(this.ReadyStatus_Form_Load);
			this.Closed += new System.EventHandler(this.ReadyStatus_Form_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Pixel positions of the icon slots, filled in Load. RedrawAllIcons increments its counter
		/// before each use, so it never places an icon in slot 0.
		/// </summary>
		public Point[]  m_iconLocations = new Point[MAX_ICONS];

		/// <summary>
		/// Builds the designer layout, keeps the status hub, and centers the window on the primary
		/// screen that the hub reports.
		/// </summary>
		public ReadyStatus_Form( EZPstatus EZPstatus ) {
			InitializeComponent();
			m_EZPstatus = EZPstatus;
			Point p = m_EZPstatus.GetPrimaryScreenLocation();
			Size s = m_EZPstatus.GetPrimaryScreenSize();
			// Centers on the screen rectangle. For example, with the screen at (0,0) sized 800x480
			// and a form of Width 398 and Height 207, X is (800-398)/2 = 201 and Y is (480-207)/2
			// = 136 after integer division, so Location becomes (201,136).
			Location = new Point(p.X+(s.Width - Width)/2,p.Y+(s.Height - Height)/2);
			this.OwnedBySystemStateForm = true;
		}

		/// <summary>
		/// Fetches every model before the timer is enabled, so the first tick always finds these
		/// fields set.
		/// </summary>
		private void ReadyStatus_Form_Load(object sender, System.EventArgs e) {
			m_printerStatus           = m_EZPstatus.GetPrinterStatus();
			m_cableCollection         = m_EZPstatus.GetCableCollection();
			m_cameraDevice            = m_EZPstatus.GetCameraDevice();
			m_carriageDevice		  = m_EZPstatus.GetCarriageDevice();
			m_cutterVacuumDevices     = m_EZPstatus.GetCutterVacuumDevices();
			m_jetDevices		      = m_EZPstatus.GetJetDevices();
			m_jobModel                = m_EZPstatus.GetJobModel();
			m_MDSDevice               = m_EZPstatus.GetMDSDevice();
			m_paperDevice             = m_EZPstatus.GetPaperDevice();
			m_plateDevice             = m_EZPstatus.GetPlateDevice();
			m_tableDevice             = m_EZPstatus.GetTableDevice();
			m_tankDevices             = m_EZPstatus.GetTankDevices();
			m_thermalDevices          = m_EZPstatus.GetThermalDevices();

			// Slots 1 to 4 form a top row at y 55, and slots 5 to 9 form a second row at y 120.
			// Slot 0 has its own position, but RedrawAllIcons never passes index 0.
			m_iconLocations[ 0] = new Point(109, 62);
			m_iconLocations[ 1] = new Point(110, 55);
			m_iconLocations[ 2] = new Point(170, 55);
			m_iconLocations[ 3] = new Point(230, 55);
			m_iconLocations[ 4] = new Point(290, 55);
			m_iconLocations[ 5] = new Point( 50,120);
			m_iconLocations[ 6] = new Point(110,120);
			m_iconLocations[ 7] = new Point(170,120);
			m_iconLocations[ 8] = new Point(230,120);
			m_iconLocations[ 9] = new Point(300,120);

			// Starts polling. The please-wait picture stays up until the first UpdateAllData hides
			// it.
			ReadyStatusUpdate_timer.Enabled = true;
			// Puts the please-wait picture on the all-is-well spot, so that one picture replaces
			// the other in place.
			PleaseWait_pictureBox.Location = AllIsWell_pictureBox.Location;
			PleaseWait_pictureBox.Visible = true;
			AllIsWell_pictureBox.Visible = false;

            // Cleared here and recomputed only on all-in-one printers in UpdateAllData.
            m_materialShortage = false;

			// The form raises and shows itself from its own Load handler.
			BringToFront();
			Show();
		}

		/// <summary>
		/// Plain flag accessor. This class sets it to true on itself, and it also sets the same
		/// property on most of the detail forms it opens.
		/// </summary>
		public bool OwnedBySystemStateForm {
			get { return m_ownedBySystemStateForm; }
			set { m_ownedBySystemStateForm = value; }
		}

		/// <summary>
		/// Tear-down order matters. The timer is stopped first so that no tick runs against the
		/// form while it is closed and disposed. The hub's m_readyStatus_Form is cleared last, so
		/// the hub no longer refers to this disposed instance.
		/// </summary>
		public void CloseOutForm() {
			ReadyStatusUpdate_timer.Enabled = false;
			Close();
			Dispose();
            m_EZPstatus.m_readyStatus_Form = null;
		}

		/// <summary>
		/// Detaches an icon from the form and disposes it. A null argument does nothing.
		/// </summary>
		private void RemoveIcon( Control whichIcon ) {
			if( whichIcon != null ) {
				Controls.Remove(whichIcon);
				whichIcon.Dispose();
			}
		}

		/// <summary>
		/// Places an icon at the given slot and shows it. An index of MAX_ICONS or more is ignored,
		/// and the control is then neither added nor shown.
		/// </summary>
		private void AddIcon( Control whichIcon, short locationIndex ) {
			if( locationIndex < MAX_ICONS ) {
				Controls.Add(whichIcon);
				whichIcon.Location = m_iconLocations[locationIndex];
				whichIcon.Show();
			}
		}

		/// <summary>
		/// Discards every current icon, then recreates icons from the flags in a fixed order. All
		/// problem icons come first, then the advisory icons, then cover and filter, so faults
		/// occupy the lowest slots. Each new icon gets its click handler, apart from the carriage
		/// icon. The method returns how many icons it counted.
		/// </summary>
		private int RedrawAllIcons() {
			short numberOfIcons = 0;

			// All icon kinds are removed before any is recreated, so every icon field is null
			// before the new icons are assigned.
			if( m_cableStatusIcon != null ) {
				RemoveIcon(m_cableStatusIcon); m_cableStatusIcon = null;
			}
			if( m_cameraStatusIcon != null ) {
				RemoveIcon(m_cameraStatusIcon); m_cameraStatusIcon = null;
			}
			if( m_carriageStatusIcon != null ) {
				RemoveIcon(m_carriageStatusIcon); m_carriageStatusIcon = null;
			}
			if( m_commConnectStatusIcon != null ) {
				RemoveIcon(m_commConnectStatusIcon); m_commConnectStatusIcon = null;
			}
			if( m_cutterStatusIcon != null ) {
				RemoveIcon(m_cutterStatusIcon); m_cutterStatusIcon = null;
			}
			if( m_coverStatusIcon != null ) {
				RemoveIcon(m_coverStatusIcon); m_coverStatusIcon = null;
			}
			if( m_filterStatusIcon != null ) {
				RemoveIcon(m_filterStatusIcon); m_filterStatusIcon = null;
			}
			if( m_jetBldStatusIcon != null ) {
				RemoveIcon(m_jetBldStatusIcon); m_jetBldStatusIcon = null;
			}
			if( m_jetSptStatusIcon != null ) {
				RemoveIcon(m_jetSptStatusIcon); m_jetSptStatusIcon = null;
			}
			if( m_jobStatusIcon != null ) {
				RemoveIcon(m_jobStatusIcon); m_jobStatusIcon = null;
			}
			if( m_MDSStatusIcon != null ) {
				RemoveIcon(m_MDSStatusIcon); m_MDSStatusIcon = null;
			}
			if( m_paperStatusIcon != null ) {
				RemoveIcon(m_paperStatusIcon); m_paperStatusIcon = null;
			}
			if( m_plateStatusIcon != null ) {
				RemoveIcon(m_plateStatusIcon); m_plateStatusIcon = null;
			}
			if( m_tableStatusIcon != null ) {
				RemoveIcon(m_tableStatusIcon); m_tableStatusIcon = null;
			}
			if( m_tankStatusIcon != null ) {
				RemoveIcon(m_tankStatusIcon); m_tankStatusIcon = null;
			}
			if( m_thermalStatusIcon != null ) {
				RemoveIcon(m_thermalStatusIcon); m_thermalStatusIcon = null;
			}
			if( m_vacuumStatusIcon != null ) {
				RemoveIcon(m_vacuumStatusIcon); m_vacuumStatusIcon = null;
			}

			// Comm always gets one icon at most. Either the fault branch or, when there is no
			// fault, the caution branch creates it, and both write m_commConnectStatusIcon.
			if( (numberOfIcons < MAX_ICONS) && m_commProblem ) {
				m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
				AddIcon(m_commConnectStatusIcon, ++numberOfIcons);
				m_commConnectStatusIcon.Click += new EventHandler(CommConnectFaultIcon_Click);
			}
			if( (numberOfIcons <MAX_ICONS) && !m_commProblem && m_commAdvisory ) {
				m_commConnectStatusIcon = new CommConnectStatusIcon_48x48_UC();
				AddIcon(m_commConnectStatusIcon, ++numberOfIcons);
				m_commConnectStatusIcon.Click += new EventHandler(CommConnectFaultIcon_Click);
			}

			// Every check tests the count first. Once the count reaches MAX_ICONS, all later
			// conditions are false, so lower-priority icons are dropped.
			if( (numberOfIcons < MAX_ICONS) && m_cableProblem ) {
				m_cableStatusIcon = new CableStatusIcon48x48_UC();
				AddIcon(m_cableStatusIcon, ++numberOfIcons);
				m_cableStatusIcon.Click += new EventHandler(CableFaultIcon_Click);
			}
			// The carriage icon gets no click handler, so clicking it opens no detail form.
			if( (numberOfIcons < MAX_ICONS) && m_carriageProblem ) {
				m_carriageStatusIcon = new CarriageStatusIcon48x48_UC();
				AddIcon(m_carriageStatusIcon, ++numberOfIcons);
			}
			if( (numberOfIcons < MAX_ICONS) && m_cameraProblem ) {
				m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
				AddIcon(m_cameraStatusIcon, ++numberOfIcons);
				m_cameraStatusIcon.Click += new EventHandler(CameraFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_paperProblem ) {
				m_paperStatusIcon = new PaperStatusIcon48x48_UC();
				AddIcon(m_paperStatusIcon, ++numberOfIcons);
				m_paperStatusIcon.Click += new EventHandler(PaperFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_thermalProblem ) {
				m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
				AddIcon(m_thermalStatusIcon, ++numberOfIcons);
				m_thermalStatusIcon.Click += new EventHandler(ThermalFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_tableProblem ) {
				m_tableStatusIcon = new TableStatusIcon48x48_UC();
				AddIcon(m_tableStatusIcon, ++numberOfIcons);
				m_tableStatusIcon.Click += new EventHandler(TableFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_cutterProblem ) {
				m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
				AddIcon(m_cutterStatusIcon, ++numberOfIcons);
				m_cutterStatusIcon.Click += new EventHandler(CutterFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_vacuumProblem ) {
				m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
				AddIcon(m_vacuumStatusIcon, ++numberOfIcons);
				m_vacuumStatusIcon.Click += new EventHandler(VacuumFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_tankProblem ) {
				m_tankStatusIcon = new TankStatusIcon48x48_UC();
				AddIcon(m_tankStatusIcon, ++numberOfIcons);
				m_tankStatusIcon.Click += new EventHandler(TankFaultIcon_Click);
			}
			// The printhead icons get their material kind, current state, test result and
			// mini-status before AddIcon shows them. Most other icons are added first and
			// configured afterwards. The support head is checked before the build head.
			if( (numberOfIcons < MAX_ICONS) && m_sptJetProblem ) {
				m_jetSptStatusIcon = new PrintheadStatusIcon48x48_UC();
				m_jetSptStatusIcon.MaterialKind = MaterialKind_t.SupportMaterial;
				m_jetSptStatusIcon.SetPrintheadStatus(m_jetDevices.SupportJet.GetJetState(),m_jetDevices.SupportJet.GetJetTest());
				m_jetSptStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
				m_jetSptStatusIcon.Click += new EventHandler(SupportJetFaultIcon_Click);
				AddIcon(m_jetSptStatusIcon, ++numberOfIcons);
			}
			if( (numberOfIcons < MAX_ICONS) && m_bldJetProblem ) {
				m_jetBldStatusIcon = new PrintheadStatusIcon48x48_UC();
				m_jetBldStatusIcon.MaterialKind = MaterialKind_t.BuildMaterial;
				m_jetBldStatusIcon.SetPrintheadStatus(m_jetDevices.BuildJet.GetJetState(),m_jetDevices.BuildJet.GetJetTest());
				m_jetBldStatusIcon.MiniStatus = MiniStatus_UC.MiniStatus_t.Automatic;
				m_jetBldStatusIcon.Click += new EventHandler(BuildJetFaultIcon_Click);
				AddIcon(m_jetBldStatusIcon, ++numberOfIcons);
			}
			if( (numberOfIcons < MAX_ICONS) && m_MDSProblem ) {
				m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
				AddIcon(m_MDSStatusIcon, ++numberOfIcons);
				m_MDSStatusIcon.Click += new EventHandler(MDSFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_plateProblem ) {
				m_plateStatusIcon = new PlateStatusIcon48x48_UC();
				AddIcon(m_plateStatusIcon, ++numberOfIcons);
				m_plateStatusIcon.Click += new EventHandler(PlateFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_jobProblem ) {
				// The job icon takes a value from the machine specs in its constructor. The same
				// call is repeated in the job advisory branch below.
				m_jobStatusIcon = new JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
				AddIcon(m_jobStatusIcon, ++numberOfIcons);
				m_jobStatusIcon.Click += new EventHandler(JobFaultIcon_Click);
			}

			// Advisory icons follow. Each one is skipped when the matching problem icon was
			// already made. The tank advisory flag already excludes a tank problem, and the tank
			// material is set to unspecified here just as UpdateAllData does on each pass.
			if( (numberOfIcons < MAX_ICONS) && !m_tankProblem && m_tankAdvisory ) {
				m_tankStatusIcon = new TankStatusIcon48x48_UC();
				AddIcon(m_tankStatusIcon, ++numberOfIcons);
				m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
				m_tankStatusIcon.Click += new EventHandler(TankFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_thermalProblem && m_thermalAdvisory ) {
				m_thermalStatusIcon = new ThermalStatusIcon30x48_UC();
				AddIcon(m_thermalStatusIcon, ++numberOfIcons);
				m_thermalStatusIcon.Click += new EventHandler(ThermalFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_MDSProblem && m_MDSAdvisory ) {
				m_MDSStatusIcon = new MDSStatusIcon48x48_UC();
				AddIcon(m_MDSStatusIcon, ++numberOfIcons);
				m_MDSStatusIcon.Click += new EventHandler(MDSFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_jobProblem && m_jobAdvisory ) {
				m_jobStatusIcon = new JobStatusIcon48x48_UC(m_EZPstatus.GetMachineSpecs().GetMachineIsDentalIcon());
				AddIcon(m_jobStatusIcon, ++numberOfIcons);
				m_jobStatusIcon.Click += new EventHandler(JobFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_tableProblem && m_tableAdvisory ) {
				m_tableStatusIcon = new TableStatusIcon48x48_UC();
				AddIcon(m_tableStatusIcon, ++numberOfIcons);
				m_tableStatusIcon.Click += new EventHandler(TableFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_paperProblem && m_paperAdvisory ) {
				m_paperStatusIcon = new PaperStatusIcon48x48_UC();
				AddIcon(m_paperStatusIcon, ++numberOfIcons);
				m_paperStatusIcon.Click += new EventHandler(PaperFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_plateProblem && m_plateAdvisory ) {
				m_plateStatusIcon = new PlateStatusIcon48x48_UC();
				AddIcon(m_plateStatusIcon, ++numberOfIcons);
				m_plateStatusIcon.Click += new EventHandler(PlateFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_vacuumProblem && m_vacuumAdvisory ) {
				m_vacuumStatusIcon = new VacuumStatusIcon48x48_UC();
				AddIcon(m_vacuumStatusIcon, ++numberOfIcons);
				m_vacuumStatusIcon.Click += new EventHandler(VacuumFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_cutterProblem && m_cutterAdvisory ) {
				m_cutterStatusIcon = new CutterStatusIcon48x48_UC();
				AddIcon(m_cutterStatusIcon, ++numberOfIcons);
				m_cutterStatusIcon.Click += new EventHandler(CutterFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && !m_cameraProblem && m_cameraAdvisory ) {
				m_cameraStatusIcon = new CameraStatusIcon48x48_UC();
				AddIcon(m_cameraStatusIcon, ++numberOfIcons);
				m_cameraStatusIcon.Click += new EventHandler(CameraFaultIcon_Click);
			}
			// Cover and filter have advisory flags only, so their icons are created whenever the
			// flag is set.
			if( (numberOfIcons < MAX_ICONS) && m_coverAdvisory ) {
				m_coverStatusIcon = new CoverStatusIcon48x48_UC();
				AddIcon(m_coverStatusIcon, ++numberOfIcons);
				m_coverStatusIcon.Click += new EventHandler(CoverFaultIcon_Click);
			}
			if( (numberOfIcons < MAX_ICONS) && m_filterAdvisory ) {
				m_filterStatusIcon = new FilterStatusIcon48x48_UC();
				AddIcon(m_filterStatusIcon, ++numberOfIcons);
				m_filterStatusIcon.Click += new EventHandler(FilterFaultIcon_Click);
			}

			return numberOfIcons;
		}

		/// <summary>
		/// Runs one polling pass. It saves the old flags, recomputes every flag from the models,
		/// redraws the icon set only if some flag changed, and then refreshes the displayed state
		/// of whichever icons exist. Because icons are rebuilt only on a change, their positions
		/// and handlers stay fixed between changes, while their status images still update on every
		/// pass. For example, if only the paper caution goes from false to true, RedrawAllIcons
		/// runs once and adds a paper icon, and the next pass finds no change and only refreshes
		/// that icon.
		/// </summary>
		public void UpdateAllData() {
			m_printerStatus.GetSystemState();
			m_plateDevice.GetPlateState();
			m_jobModel.GetJobState();
			// Paper state is read once here and handed to the paper icon near the end of the
			// method.
			PaperDevice.PaperState_t ps = m_paperDevice.GetPaperState();

			// Snapshot of the previous flags, compared below to decide whether a redraw is needed.
			// m_materialShortage is not part of this snapshot.
			bool saveCableProblem    = m_cableProblem;
			bool saveCameraProblem   = m_cameraProblem;
			bool saveCameraAdvisory  = m_cameraAdvisory;
			bool saveCarriageProblem = m_carriageProblem;
			bool saveCommProblem     = m_commProblem;
			bool saveCommAdvisory     = m_commAdvisory;
			bool saveCoverAdvisory    = m_coverAdvisory;
			bool saveCutterProblem   = m_cutterProblem;
			bool saveCutterAdvisory  = m_cutterAdvisory;
			bool saveFilterAdvisory  = m_filterAdvisory;
			bool saveBldJetProblem   = m_bldJetProblem;
			bool saveSptJetProblem	 = m_sptJetProblem;
			bool saveJobProblem      = m_jobProblem;
			bool saveJobAdvisory     = m_jobAdvisory;
			bool saveMDSProblem      = m_MDSProblem;
			bool saveMDSAdvisory     = m_MDSAdvisory;
			bool savePaperProblem    = m_paperProblem;
			bool savePaperAdvisory   = m_paperAdvisory;
			bool savePlateProblem    = m_plateProblem;
			bool savePlateAdvisory   = m_plateAdvisory;
			bool saveTableProblem    = m_tableProblem;
			bool saveTableAdvisory   = m_tableAdvisory;
			bool saveTankProblem     = m_tankProblem;
			bool saveTankAdvisory    = m_tankAdvisory;
			bool saveThermalProblem  = m_thermalProblem;
			bool saveThermalAdvisory = m_thermalAdvisory;
			bool saveVacuumProblem   = m_vacuumProblem;
			bool saveVacuumAdvisory   = m_vacuumAdvisory;

			// A cable problem is simply the inverse of the collection's ready state.
			m_cableProblem    = !m_cableCollection.GetCablesReady();
			// Camera states split three ways. The five states tested here are faults, the three
			// tested below are cautions, and any other state sets neither flag.
			m_cameraProblem   = ((m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDirty)     ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFault)       ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceFocusFault)  ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFault)  ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceImageFocusFault));
			m_cameraAdvisory  = ((m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceUninitialized) ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty)    ||
								 (m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceOffsetCalFault));
			m_carriageProblem = m_carriageDevice.GetCarriageFaultActive();
			m_commProblem     = m_printerStatus.GetSSIctrlCommFaultActive();
			m_commAdvisory     = m_printerStatus.GetSSIctrlCommCautionActive();
			m_coverAdvisory    = (m_printerStatus.GetCoverState() == PrinterStatus.CoverState_t.CoverFailedToOpen);
			m_cutterProblem   = m_cutterVacuumDevices.GetCutterFaultActive();
			m_cutterAdvisory  = m_cutterVacuumDevices.GetCutterCautionActive();
			// A printhead counts as a problem if its test failed, it is flagged as faulted, its
			// state is JetFaulted or its calibration failed. Any one of these is enough, and the
			// build and support heads are evaluated the same way.
			m_bldJetProblem   =  m_jetDevices.GetJetTestFailed(JetKind_t.JetBld)
								 || m_jetDevices.GetJetFaulted(JetKind_t.JetBld)
								 || (m_jetDevices.GetJetState(JetKind_t.JetBld) == JetDevices.JetState_t.JetFaulted)
								 || (m_jetDevices.GetJetCalState(JetKind_t.JetBld) == JetDevices.JetCalState_t.JCS_Failed);
			m_sptJetProblem   =  m_jetDevices.GetJetTestFailed(JetKind_t.JetSpt)
								 || m_jetDevices.GetJetFaulted(JetKind_t.JetSpt)
								 || (m_jetDevices.GetJetState(JetKind_t.JetSpt) == JetDevices.JetState_t.JetFaulted)
								 || (m_jetDevices.GetJetCalState(JetKind_t.JetSpt) == JetDevices.JetCalState_t.JCS_Failed);
			// Job and paper flags come from the hub's system-level fault and caution checks, not
			// from the job and paper models fetched in Load.
			m_jobProblem      = m_EZPstatus.GetSystemJobFaultActive();
			m_jobAdvisory     = m_EZPstatus.GetSystemJobCautionActive();
			m_MDSProblem      = m_MDSDevice.GetMDSFaultActive();
			m_MDSAdvisory     = m_MDSDevice.GetMDSCautionActive();
			m_paperProblem    = m_EZPstatus.GetSystemPaperFaultActive();
			m_paperAdvisory   = m_EZPstatus.GetSystemPaperCautionActive();
			m_plateProblem    = m_plateDevice.GetPlateFaultActive();
			m_plateAdvisory   = m_plateDevice.GetPlateCautionActive();
			m_tableProblem    = m_tableDevice.GetTableFaultActive();
			m_tableAdvisory   = m_tableDevice.GetTableCautionActive();
			m_tankProblem     = m_tankDevices.GetTanksNotReady();
			// On all-in-one printers, a build or support material shortage is treated as a tank
			// problem even when the tanks otherwise report ready.
			if( m_EZPstatus.GetMachineSpecs().IsThisPrinterAnAIO() ) 
			{
				m_materialShortage = (m_tankDevices.GetMaterialShortage(MaterialKind_t.BuildMaterial)
									 || m_tankDevices.GetMaterialShortage(MaterialKind_t.SupportMaterial));
				m_tankProblem |= m_materialShortage;
			}
            // Must come after the final value of m_tankProblem, including the shortage fold-in. A
            // low level is then a caution only when there is no tank problem.
            m_tankAdvisory = !m_tankProblem && m_tankDevices.GetTankLevelLow();
			// Filter replacement is read from the tank model and only ever yields an advisory.
			m_filterAdvisory  = m_tankDevices.GetFilterReplacementDue();
			m_thermalProblem  = m_thermalDevices.GetAnyThermalFaultActive();
			m_thermalAdvisory = m_thermalDevices.GetAnyThermalCautionActive();
			m_vacuumProblem   = m_cutterVacuumDevices.GetVacuumFaultActive();
			m_vacuumAdvisory   = m_cutterVacuumDevices.GetVacuumCautionActive();

			// Any single flag change rebuilds the whole icon set and updates m_activeIconCount.
			// With no change, the existing icons are kept and only refreshed below.
			if( (m_cableProblem    != saveCableProblem) 
				|| (m_cameraProblem   != saveCameraProblem) 
				|| (m_cameraAdvisory  != saveCameraAdvisory) 
				|| (m_carriageProblem != saveCarriageProblem) 
				|| (m_commProblem     != saveCommProblem) 
				|| (m_commAdvisory     != saveCommAdvisory) 				
				|| (m_coverAdvisory    != saveCoverAdvisory) 				
				|| (m_cutterProblem   != saveCutterProblem) 
				|| (m_cutterAdvisory  != saveCutterAdvisory) 
				|| (m_filterAdvisory  != saveFilterAdvisory) 
				|| (m_bldJetProblem   != saveBldJetProblem) 
				|| (m_sptJetProblem   != saveSptJetProblem)					 
				|| (m_jobProblem      != saveJobProblem) 
				|| (m_jobAdvisory     != saveJobAdvisory) 
				|| (m_MDSProblem      != saveMDSProblem) 
				|| (m_MDSAdvisory     != saveMDSAdvisory) 
				|| (m_paperProblem    != savePaperProblem) 
				|| (m_paperAdvisory   != savePaperAdvisory) 
				|| (m_plateProblem    != savePlateProblem) 
				|| (m_plateAdvisory   != savePlateAdvisory) 
				|| (m_tableProblem    != saveTableProblem) 
				|| (m_tableAdvisory   != saveTableAdvisory) 
				|| (m_thermalProblem  != saveThermalProblem) 
				|| (m_thermalAdvisory != saveThermalAdvisory) 
				|| (m_tankProblem     != saveTankProblem)
				|| (m_tankAdvisory    != saveTankAdvisory)
				|| (m_vacuumProblem   != saveVacuumProblem)
				|| (m_vacuumAdvisory   != saveVacuumAdvisory) ) {

				m_activeIconCount = RedrawAllIcons();
			}

			// From here on, each existing icon receives its model's current detailed state on
			// every pass, whether or not a redraw happened.
			if( m_cableStatusIcon != null ) {
				CableCollection.CableState_t cs = m_cableCollection.GetCableCollectionState();
				m_cableStatusIcon.SetCableStatus(cs);
			}
			if( m_cameraStatusIcon != null ) {
				CameraDevice.CameraDeviceState_t cds = m_cameraDevice.GetCameraState();
				m_cameraStatusIcon.SetCameraStatus(cds);
			}
			if( m_carriageStatusIcon != null ) {
				CarriageDevice.CarriageState_t cas = m_carriageDevice.GetCarriageState();
				m_carriageStatusIcon.SetCarriageStatus(cas);
			}
			if( m_commConnectStatusIcon != null ) {
				PrinterStatus.CommState_t cs = m_printerStatus.GetSSIctrlCommState();
				m_commConnectStatusIcon.SetCommStatus(cs);
			}
			if( m_cutterStatusIcon != null ) {
				CutterVacuumDevices.CutterState_t cs = m_cutterVacuumDevices.GetCutterState();
				m_cutterStatusIcon.SetCutterStatus(cs);
			}
			if( m_coverStatusIcon != null ) {
				// The cover icon exists only while m_coverAdvisory is set, so it shows the
				// open-failed state.
				m_coverStatusIcon.CoverStatus = ((m_coverAdvisory) ? CoverStatusIcon48x48_UC.CoverStatus_t.CoverOpenFailed : CoverStatusIcon48x48_UC.CoverStatus_t.CoverClosed);
			}
			if( m_filterStatusIcon != null ) {
				m_filterStatusIcon.FilterStatus = ((m_filterAdvisory) ? FilterStatusIcon48x48_UC.FilterStatus_t.FilterLifetimeExceeded : FilterStatusIcon48x48_UC.FilterStatus_t.FilterOK);
			}
			// Build printhead: pushes the current state and test result, and makes the icon blink
			// while the model reports head preparation active. The support head below is handled
			// the same way.
			if( m_jetBldStatusIcon != null ) {
				JetDevices.JetState_t js = m_jetDevices.GetJetState(JetKind_t.JetBld);
				JetDevices.JetTestResult_t jt = m_jetDevices.GetJetTest(JetKind_t.JetBld);
				m_jetBldStatusIcon.SetPrintheadStatus(js,jt);
				m_jetBldStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetBld);
			}
			if( m_jetSptStatusIcon != null ) {
				JetDevices.JetState_t js = m_jetDevices.GetJetState(JetKind_t.JetSpt);
				JetDevices.JetTestResult_t jt = m_jetDevices.GetJetTest(JetKind_t.JetSpt);
				m_jetSptStatusIcon.SetPrintheadStatus(js,jt);
				m_jetSptStatusIcon.BlinkActive = m_jetDevices.GetJetPrepActive(JetKind_t.JetSpt);
			}
			// Job status uses the first case that applies. A pause for too many thermal-tolerance
			// faults comes first. Next is extra cooling, but only when the job is Ready or Running
			// and the model requires it. Otherwise the icon shows the raw job state. For example,
			// a running job that needs extra cooling shows JobExtraCooling unless the
			// thermal-pause condition also holds.
			if( m_jobStatusIcon != null) {
				JobModel.JobModelState_t jms = m_jobModel.GetJobState();

				if( m_jobModel.GetJobPausedMaxThermalToleranceFaults() ) {
					m_jobStatusIcon.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobPausedTooManyToots;
				} else {
					if( ((jms == JobModel.JobModelState_t.JobReady) || 
						(jms == JobModel.JobModelState_t.JobRunning)) && m_jobModel.IsExtraCoolingRequired() )
						m_jobStatusIcon.JobStatus = JobStatusIcon48x48_UC.JobStatus_t.JobExtraCooling;
					else
						m_jobStatusIcon.SetJobStatus(jms);
				}
			}
			if( m_MDSStatusIcon != null) {
				MDSDevice.MDSState_t mds = m_MDSDevice.GetMDSState();
				m_MDSStatusIcon.SetMDSStatus(mds);
			}
			if( m_paperStatusIcon != null) {
				m_paperStatusIcon.SetPaperStatus(ps);
			}
			if( m_plateStatusIcon != null) {
				PlateDevice.PlateState_t pls = m_plateDevice.GetPlateState();
				// A plate that is in use is shown as finished once the job reports complete, so
				// the icon follows the job's outcome.
				if( (pls == PlateDevice.PlateState_t.PlateInUse) && (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete) ) {
					pls = PlateDevice.PlateState_t.PlateJobFinished;
				}
				m_plateStatusIcon.SetPlateStatus(pls);
			}
			// The tank level takes the first check that is true, in this order: a fault needing
			// user intervention, low, empty, not ready, and otherwise unknown. Because low is
			// tested before empty, a model that reports both shows low.
			if( m_tankStatusIcon != null ) {
				m_tankStatusIcon.TankMaterial = MaterialKind_t.UnspecifiedMaterial;
				TankDevices.MaterialLevel_t ml;
				if( m_tankDevices.GetTankFaultActive() ) {
					ml = TankDevices.MaterialLevel_t.UserIntervention;
                } else if( m_tankDevices.GetTankLevelLow() ) {
                    ml = TankDevices.MaterialLevel_t.LevelLow;
                } else if( m_tankDevices.GetTankLevelEmpty() ) {
                    ml = TankDevices.MaterialLevel_t.LevelEmpty;
				} else if( m_tankDevices.GetTanksNotReady() ) {
					ml = TankDevices.MaterialLevel_t.LevelFault;
				} else {
					ml = TankDevices.MaterialLevel_t.LevelUnknown;
				}
				m_tankStatusIcon.SetTankLevel(ml);
			}
			if( m_tableStatusIcon != null ) {
				TableDevice.TableState_t ts = m_tableDevice.GetTableState();
				m_tableStatusIcon.SetTableStatus(ts);
			}
			if( m_thermalStatusIcon != null ) {
				ThermalDevices.ThermalStatus_t ts = m_thermalDevices.GetAnyThermalStatus();
				m_thermalStatusIcon.SetThermalStatus(ts);
			}
			if( m_vacuumStatusIcon != null ) {
				CutterVacuumDevices.VacuumState_t ts = m_cutterVacuumDevices.GetVacuumState();
				m_vacuumStatusIcon.SetVacuumStatus(ts);
			}
			// Ends the please-wait phase after the first pass. The all-is-well picture shows only
			// when the last redraw counted zero icons.
			PleaseWait_pictureBox.Visible = false;
			AllIsWell_pictureBox.Visible = (m_activeIconCount == 0);
		}

		/// <summary>
		/// The detail-form handlers share one pattern. A new form is made only when the hub holds
		/// none or the stored one is disposed, and the new form is stored on the hub so later
		/// clicks can see it. When a live form already exists, this handler leaves it untouched.
		/// Setting Owner to this window means WinForms closes the cable form when this form closes.
		/// </summary>
		private void CableFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_cableInfo_Form == null) || m_EZPstatus.m_cableInfo_Form.IsDisposed ) {
				CableDisconnectInfo_Form newCableDisconnectInfo_Form = new CableDisconnectInfo_Form(m_EZPstatus);
				if( newCableDisconnectInfo_Form != null ) {
					newCableDisconnectInfo_Form.OwnedBySystemStateForm = false;
					newCableDisconnectInfo_Form.Owner = this;
					newCableDisconnectInfo_Form.TopMost = false;
					newCableDisconnectInfo_Form.Show();
					newCableDisconnectInfo_Form.Focus();
					m_EZPstatus.m_cableInfo_Form = newCableDisconnectInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		private void CameraFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_cameraInfo_Form == null) || m_EZPstatus.m_cameraInfo_Form.IsDisposed ) {
				CameraInfo_Form newCameraInfo_Form = new CameraInfo_Form(m_EZPstatus);
				if( newCameraInfo_Form != null ) {
					newCameraInfo_Form.OwnedBySystemStateForm = false;
					newCameraInfo_Form.Owner = this;
					newCameraInfo_Form.TopMost = false;
					newCameraInfo_Form.Show();
					newCameraInfo_Form.Focus();
					m_EZPstatus.m_cameraInfo_Form = newCameraInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		private void CommConnectFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_commConnectInfo_Form == null) || m_EZPstatus.m_commConnectInfo_Form.IsDisposed ) {
				CommConnectInfo_Form newCommConnectInfo_Form = new CommConnectInfo_Form(m_EZPstatus);
				if( newCommConnectInfo_Form != null ) {
					newCommConnectInfo_Form.OwnedBySystemStateForm = false;
					newCommConnectInfo_Form.Owner = this;
					newCommConnectInfo_Form.TopMost = false;
					newCommConnectInfo_Form.Show();
					newCommConnectInfo_Form.Focus();
					m_EZPstatus.m_commConnectInfo_Form = newCommConnectInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		private void CutterFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_cutterInfo_Form == null) || m_EZPstatus.m_cutterInfo_Form.IsDisposed ) {
				CutterInfo_Form newCutterInfo_Form = new CutterInfo_Form(m_EZPstatus);
				if( newCutterInfo_Form != null ) {
					newCutterInfo_Form.OwnedBySystemStateForm = false;
					newCutterInfo_Form.Owner = this;
					newCutterInfo_Form.TopMost = false;
					newCutterInfo_Form.Show();
					newCutterInfo_Form.Focus();
					m_EZPstatus.m_cutterInfo_Form = newCutterInfo_Form;
				}
			}
			this.ResumeLayout();
		}

        /// <summary>
        /// Each cover click builds a new notice form with its Done icon visible. It is not stored
        /// on the hub, so every click opens another notice.
        /// </summary>
        private void CoverFaultIcon_Click(object sender, System.EventArgs e) {
            this.SuspendLayout();
            UserNotice_Form newUserNotice_Form = new UserNotice_Form(m_EZPstatus,UserNotice_Form.NoticeKind_t.CoverOpenFailed, null, 10);
            newUserNotice_Form.DoneIconVisible = true;
            newUserNotice_Form.Show();
            this.ResumeLayout();
        }

		/// <summary>
		/// The filter click also creates a new, untracked form on every click. No owner and no MDI
		/// parent are set on it.
		/// </summary>
		private void FilterFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			TankFilterInfo_Form newTankFilterInfo_Form = new TankFilterInfo_Form(m_EZPstatus);
			if( newTankFilterInfo_Form != null ) {
				newTankFilterInfo_Form.TopMost = false;
				newTankFilterInfo_Form.Show();
				newTankFilterInfo_Form.Focus();
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// The job form, like the MDS, plate, table, standard tank and printhead forms, becomes an
		/// MDI child of the container's parent instead of being owned by this window.
		/// </summary>
		private void JobFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_jobInfo_Form == null) || m_EZPstatus.m_jobInfo_Form.IsDisposed ) {
				JobInfo_Form newJobInfo_Form = new JobInfo_Form(m_EZPstatus);
				if( newJobInfo_Form != null ) {
					newJobInfo_Form.OwnedBySystemStateForm = false;
					newJobInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
					newJobInfo_Form.TopMost = false;
					newJobInfo_Form.Show();
					newJobInfo_Form.Focus();
					m_EZPstatus.m_jobInfo_Form = newJobInfo_Form;
				}
			} 
			this.ResumeLayout();
		}

		private void MDSFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_MDSInfo_Form == null) || m_EZPstatus.m_MDSInfo_Form.IsDisposed ) {
				MDSInfo_Form		newMDSInfo_Form  = null;

						// The MDS form is built with false as its second constructor argument.
						newMDSInfo_Form = new MDSInfo_Form(m_EZPstatus, false);
				if( newMDSInfo_Form != null ) {
					newMDSInfo_Form.OwnedBySystemStateForm = false;
					newMDSInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
					newMDSInfo_Form.TopMost = false;
					newMDSInfo_Form.Show();
					newMDSInfo_Form.Focus();
					m_EZPstatus.m_MDSInfo_Form = newMDSInfo_Form;
				}

			}
			this.ResumeLayout();
		}

		private void PaperFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_paperInfo_Form == null) || m_EZPstatus.m_paperInfo_Form.IsDisposed ) {
				PaperInfo_Form newPaperInfo_Form = new PaperInfo_Form(m_EZPstatus);
				if( newPaperInfo_Form != null ) {
					newPaperInfo_Form.OwnedBySystemStateForm = false;
					newPaperInfo_Form.Owner = this;
					newPaperInfo_Form.TopMost = false;
					newPaperInfo_Form.Show();
					newPaperInfo_Form.Focus();
					m_EZPstatus.m_paperInfo_Form = newPaperInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		private void PlateFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_plateInfo_Form == null) || m_EZPstatus.m_plateInfo_Form.IsDisposed ) {
				PlateInfo_Form newPlateInfo_Form = new PlateInfo_Form(m_EZPstatus);
				if( newPlateInfo_Form != null ) {
					newPlateInfo_Form.OwnedBySystemStateForm = false;
					newPlateInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
					newPlateInfo_Form.TopMost = false;
					newPlateInfo_Form.Show();
					newPlateInfo_Form.Focus();
					m_EZPstatus.m_plateInfo_Form = newPlateInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Shared by both printhead icons. A missing or disposed form is created for the chosen
		/// jet. An existing form is reused only if it is hibernating, in which case it is woken
		/// with the new jet and info-only choice and then refreshed. A live form that is not
		/// hibernating keeps whatever jet it was showing.
		/// </summary>
		private void ShowPrintheadInfoForm(JetKind_t whichJet, bool infoOnly) {
			this.SuspendLayout();
			if( (m_EZPstatus.m_printheadInfo_Form == null) || m_EZPstatus.m_printheadInfo_Form.IsDisposed ) {
				PrintheadInfo_Form newPrintheadInfo_Form = new PrintheadInfo_Form(m_EZPstatus,whichJet,infoOnly);
				if( newPrintheadInfo_Form != null ) {
					newPrintheadInfo_Form.OwnedBySystemStateForm = false;
					newPrintheadInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
					newPrintheadInfo_Form.TopMost = false;
					newPrintheadInfo_Form.Show();
					newPrintheadInfo_Form.Focus();
					m_EZPstatus.m_printheadInfo_Form = newPrintheadInfo_Form;
				}
			} else {
				if( m_EZPstatus.m_printheadInfo_Form.GetHibernate() ) {
					m_EZPstatus.m_printheadInfo_Form.SetHibernate(false,whichJet,infoOnly);
					m_EZPstatus.m_printheadInfo_Form.UpdateAllData();
					m_EZPstatus.m_printheadInfo_Form.Focus();
				} 
			}
			// Focus is applied to whichever form the hub now holds, in both branches.
			m_EZPstatus.m_printheadInfo_Form.Focus();
			this.ResumeLayout();
		}

		/// <summary>
		/// Both printhead icons pass false for infoOnly and differ only in the jet kind.
		/// </summary>
		private void BuildJetFaultIcon_Click(object sender, System.EventArgs e) {
			ShowPrintheadInfoForm(JetKind_t.JetBld,false);
		}

		private void SupportJetFaultIcon_Click(object sender, System.EventArgs e) {
			ShowPrintheadInfoForm(JetKind_t.JetSpt,false);
		}

		/// <summary>
		/// Uses the same reuse rule as the printhead form: a hibernating table form is woken and
		/// refreshed. The final Focus then applies to whichever table form the hub holds.
		/// </summary>
		private void TableFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_tableMaint_Form == null) || m_EZPstatus.m_tableMaint_Form.IsDisposed ) {
				TableMaint_Form newTableMaint_Form = new TableMaint_Form(m_EZPstatus);
				if( newTableMaint_Form != null ) {
					newTableMaint_Form.OwnedBySystemStateForm = false;
					newTableMaint_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
					newTableMaint_Form.TopMost = false;
					newTableMaint_Form.Show();
					newTableMaint_Form.Focus();
					m_EZPstatus.m_tableMaint_Form = newTableMaint_Form;
				}
			} else {
				if( m_EZPstatus.m_tableMaint_Form.GetHibernate() ) {
					m_EZPstatus.m_tableMaint_Form.SetHibernate(false);
					m_EZPstatus.m_tableMaint_Form.UpdateAllData();
				} 
			}
			m_EZPstatus.m_tableMaint_Form.Focus();
			this.ResumeLayout();

		}

		/// <summary>
		/// Chooses the pressure-system tank form only when both the build and support tanks use
		/// pressure-differential level detection. Any mixed or other setup gets the standard tank
		/// form instead.
		/// </summary>
		private void TankFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();

			bool pressureSystem = ( (m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.BuildMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential) 
				&& (m_tankDevices.GetLevelDetectionMethod(MaterialKind_t.SupportMaterial) == TankDevices.LevelDetectionMethod_t.LDM_PressureDifferential) );
			if( pressureSystem ) {
				// Bring form to top and set focus
				if( (m_EZPstatus.m_tankInfoPressureSystem_Form == null) || m_EZPstatus.m_tankInfoPressureSystem_Form.IsDisposed ) {
					// The pressure form is stored on the hub directly and marked
					// OwnedBySystemStateForm true, unlike the other detail forms opened here.
					m_EZPstatus.m_tankInfoPressureSystem_Form = new TankInfoPressureSystem_Form(m_EZPstatus);
					m_EZPstatus.m_tankInfoPressureSystem_Form.TopMost = false;
					m_EZPstatus.m_tankInfoPressureSystem_Form.OwnedBySystemStateForm = true;
					// Any exception from setting Owner is swallowed, so the form is still shown.
					try {
						m_EZPstatus.m_tankInfoPressureSystem_Form.Owner = this;
					} catch { }
					m_EZPstatus.m_tankInfoPressureSystem_Form.Show();
				} 
				
				// Ownership and focus are reapplied even to an existing pressure form, so every
				// click brings that form forward under this window.
				m_EZPstatus.m_tankInfoPressureSystem_Form.OwnedBySystemStateForm = true;
				try {
					m_EZPstatus.m_tankInfoPressureSystem_Form.Owner = this;
				} catch { }
				m_EZPstatus.m_tankInfoPressureSystem_Form.Focus();
			} else {
				// Bring form to top and set focus
				if( (m_EZPstatus.m_tankInfo_Form == null) || m_EZPstatus.m_tankInfo_Form.IsDisposed ) {
					TankInfo_Form newTankInfo_Form = new TankInfo_Form(m_EZPstatus);
					if( newTankInfo_Form != null ) {
						newTankInfo_Form.OwnedBySystemStateForm = false;
						newTankInfo_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
						newTankInfo_Form.TopMost = false;
						newTankInfo_Form.Show();
						newTankInfo_Form.Focus();
						m_EZPstatus.m_tankInfo_Form = newTankInfo_Form;
					}
				} 
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Follows the same pattern as the table handler, including the hibernate wake-up, but this
		/// form is owned by this window rather than made an MDI child.
		/// </summary>
		private void ThermalFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_thermalInfo_Form == null) || m_EZPstatus.m_thermalInfo_Form.IsDisposed ) {
				TemperatureInfo_Form newTemperatureInfo_Form = new TemperatureInfo_Form(m_EZPstatus);
				if( newTemperatureInfo_Form != null ) {
					newTemperatureInfo_Form.OwnedBySystemStateForm = false;
					newTemperatureInfo_Form.Owner = this;
					newTemperatureInfo_Form.TopMost = false;
					newTemperatureInfo_Form.Show();
					newTemperatureInfo_Form.Focus();
					m_EZPstatus.m_thermalInfo_Form = newTemperatureInfo_Form;
				}
			} else {
				if( m_EZPstatus.m_thermalInfo_Form.GetHibernate() ) {
					m_EZPstatus.m_thermalInfo_Form.SetHibernate(false);
					m_EZPstatus.m_thermalInfo_Form.UpdateAllData();
				} 
			}
			m_EZPstatus.m_thermalInfo_Form.Focus();
			this.ResumeLayout();
		}

		private void VacuumFaultIcon_Click(object sender, System.EventArgs e) {
			this.SuspendLayout();
			// Bring form to top and set focus
			if( (m_EZPstatus.m_vacuumInfo_Form == null) || m_EZPstatus.m_vacuumInfo_Form.IsDisposed ) {
				VacuumInfo_Form newVacuumInfo_Form = new VacuumInfo_Form(m_EZPstatus);
				if( newVacuumInfo_Form != null ) {
					newVacuumInfo_Form.OwnedBySystemStateForm = false;
					newVacuumInfo_Form.Owner = this;
					newVacuumInfo_Form.TopMost = false;
					newVacuumInfo_Form.Show();
					newVacuumInfo_Form.Focus();
					m_EZPstatus.m_vacuumInfo_Form = newVacuumInfo_Form;
				}
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Disables the timer and then closes through CloseOutForm, which also clears the hub's
		/// reference to this form.
		/// </summary>
		private void Done_iconClickable_UC_Click(object sender, System.EventArgs e) {
			this.ReadyStatusUpdate_timer.Enabled = false;
			CloseOutForm();
		}

		/// <summary>
		/// Each tick runs one UpdateAllData unless a previous update is still in progress, in which
		/// case the tick is only counted. Once the form is disposed, the tick turns the timer off
		/// instead of touching disposed controls.
		/// </summary>
		private void ReadyStatusUpdate_timer_Tick(object sender, System.EventArgs e) {
			if( !IsDisposed ) {
				if( !m_timerTickActive ) {
					m_timerTickActive = true;
					UpdateAllData();
					m_timerTickActive = false;
				} else {
					m_updateTimerMultipleHitCount++;
				}
			} else {
				this.ReadyStatusUpdate_timer.Enabled = false;
			}
		}

		private void ReadyStatus_Form_Closed(object sender, System.EventArgs e) {
		}
	}
}
