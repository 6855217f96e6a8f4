/*
 * Holds the GUI's model of the printer: one long-lived object per device or status area, the
 * references to the open forms, and the bookkeeping for simulation mode. ProcessRemoteData drains
 * the RemoteIO receive queue and routes each CmdData packet by its SubCommand to a Process*
 * method, which pushes the payload into the matching device objects and marks related objects
 * dirty. Screens then call the Get*Allowed, fault and caution queries. These combine device states
 * with CommandEnables, taking the controller's enables when m_dictateMode is true and applying
 * local rules otherwise. Each Cmd* method either sends a command through RemoteIO or, in
 * simulation mode, changes the local objects directly. SimulateTableMotionIncrement and
 * SimulateMDScalibration are periodic ticks that run down countdown timers, and
 * SetSimulationMode(true) must come before any *_sim call, because CheckSimMode throws outside
 * simulation mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EZPrinterCE
{
	/// <summary>
	/// This "status" class (part of Model of MVC) represents the state of the printer and some other related things.
	/// </summary>
	public class EZPstatus
	{
		/// <summary>
		/// There must only ever be one instance of a Logger.
		/// </summary>
		protected static readonly Logger Log = Logger.GetLogger();

		private const short dataNA = 0;

		// This is necessary for GUI system state updates and escalations to work.
		public AboutSystem_Form m_aboutSystem_Form = null;
		public ReadyStatus_Form m_readyStatus_Form = null;
		public BarcodeNeeded_Form m_NeedBarcode_Form = null;
		public MaterialEntry_Form m_MaterialEntry_Form = null;
		public CableDisconnectInfo_Form m_cableInfo_Form = null;
		public CameraInfo_Form m_cameraInfo_Form = null;
		public CameraMaint_Form m_cameraMaint_Form = null;
		public CommConnectInfo_Form m_commConnectInfo_Form = null;
		public CutterInfo_Form m_cutterInfo_Form = null;
		public FunctionalTest_Form m_functionalTest_Form = null;
		public FunctionalTest2_Form m_functionalTest2_Form = null;
		public JobCutback_Form m_jobCutback_Form = null;
		public JobInfo_Form m_jobInfo_Form = null;
		public JobStatus_Form m_jobStatus_Form = null;
		public MDSInfo_Form m_MDSInfo_Form = null;
		public MDSCalibration_Form m_MDScalibration_Form = null;
		public BarcodeEntry_Form m_BarcodeEntry_Form = null;
		public PaperInfo_Form m_paperInfo_Form = null;
		public PlateInfo_Form m_plateInfo_Form = null;
		public PlateTrim_Form m_plateTrim_Form = null;
		public PrintheadInfo_Form m_printheadInfo_Form = null;
		/// <summary>
		/// This is a second PrintheadInfo_Form instance, held apart from m_printheadInfo_Form. The
		/// ownership and bring-to-front passes in TransferPopupFormOwnership use only
		/// m_printheadInfo_Form.
		/// </summary>
		public PrintheadInfo_Form m_printheadInfoSecondary_Form = null;
		public PrintheadMaintenance_Form m_printheadMaint_Form = null;
		public PrintheadCalibration_Form m_printheadCalibration_Form = null;
		public PrintheadVerification_Form m_printheadVerification_Form = null;
		public PrintheadReplace_Form m_printheadReplace_Form = null;
		public PrintheadReplaceAiO_Form m_printheadReplaceAiO_Form = null;
		public RegRestore_Form m_regRestore_Form = null;
		public RegBackup_Form m_regBackup_Form = null;
		public SurfaceDefects_Form m_surfaceDefects_Form = null;
		public TableInfo_Form m_tableInfo_Form = null;
		public TableMaint_Form m_tableMaint_Form = null;
		public TankInfo_Form m_tankInfo_Form = null;
		public TankInfoPressureSystem_Form m_tankInfoPressureSystem_Form = null;
		public TankMaintenance_Form m_tankMaintenance_Form = null;
		public TemperatureInfo_Form m_thermalInfo_Form = null;
		public ThermalDeviceProperties_Form m_thermalProperties_Form = null;
		public VacuumInfo_Form m_vacuumInfo_Form = null;
		public SmartCalibrationSettings_Form m_smartCal_Form = null;
		public CreditInformation_Form m_creditInfo_Form = null;
		public TankMaintPressureSystem_Form m_tankMaintPressureSystem_Form = null;

		/// <summary>
		/// ProcessTankDevices reloads m_NeedBarcodeCount from m_MaxNeedBarcodeCount when a
		/// material-barcode nag newly appears. Both counters start at zero, so the reload has no
		/// visible effect until a caller assigns m_MaxNeedBarcodeCount.
		/// </summary>
		public long m_NeedBarcodeCount = 0;
		public long m_MaxNeedBarcodeCount = 0;
		public long m_NeedMaterialSNCount = 0;

		/// <summary>
		/// A fixed 480 x 274 pixel size that GetPrimaryScreenSize returns unchanged. Nothing in
		/// this class ever assigns it again.
		/// </summary>
		private System.Drawing.Size m_primaryScreenSize = new Size(480, 274);
		/// <summary>
		/// Starts at (0,0) from the default Point constructor and changes only through
		/// SetPrimaryScreenLocation.
		/// </summary>
		private System.Drawing.Point m_primaryScreenLocation = new Point();

		/// <summary>
		/// False until SetQuitGUI is called. This class only stores the flag and reports it, and
		/// never acts on it itself.
		/// </summary>
		private bool m_quitGUI;

		/// <summary>
		/// SetSimulationMode(true) clears this flag, and no code in this class sets it back to
		/// true. Turning simulation off again leaves every Get*Allowed query on its local rules
		/// rather than on the controller's enables.
		/// </summary>
		private bool m_dictateMode = true;	// true, don't let the user skip steps, don't let the GUI disobey the system state.

		/// <summary>
		/// Gates nearly every Cmd* method. When true, commands change the local models instead of
		/// going through RemoteIO, and CheckSimMode lets the *_sim methods run.
		/// </summary>
		private bool m_simulationMode = false;
		/// <summary>
		/// Starts true and is read only through GetShowIconNames. This class has no setter for it.
		/// </summary>
		private bool m_showIconNames = true;

		// Detected electronics.
		private MachineSpecs m_machineSpecs = new MachineSpecs();

		// Printer status, including the System State.
		private PrinterStatus m_printerStatus = new PrinterStatus();

		// Functional status data sections.
		private CommandEnables m_commandEnables = new CommandEnables();

		/// <summary>
		/// The device models below are created along with this instance and updated in place by
		/// ProcessRemoteData and by the *_sim methods. None of these private fields is reassigned
		/// in this class, so a reference taken from a getter stays current.
		/// </summary>
		private CableCollection m_cableCollection = new CableCollection();
		private CameraDevice m_cameraDevice = new CameraDevice("Camera");
		private CarriageDevice m_carriageDevice = new CarriageDevice();
		private JetDevices m_jetDevices = new JetDevices();
		/// <summary>
		/// The static Log field is initialised before any instance field initialiser runs, so
		/// JobModel receives the shared logger here and not null.
		/// </summary>
		private JobModel m_jobModel = new JobModel(Log);
		private LEDDevices m_LEDDevices = new LEDDevices("LEDindicators");
		private MDSDevice m_MDSDevice = new MDSDevice("MDS");
		private PaperDevice m_paperDevice = new PaperDevice("PaperTape");
		private PlateDevice m_plateDevice = new PlateDevice("BuildPlate", PlateDevice.PlateState_t.PlateUnknown);
		private TableDevice m_tableDevice = new TableDevice("TheTable", TableDevice.TableState_t.TableUnknown);
		private TankDevices m_tankDevices = new TankDevices();
		private ThermalDevices m_thermalDevices = new ThermalDevices();
		private CutterVacuumDevices m_cutterVacuumDevices = new CutterVacuumDevices("Cutter-Vacuum");
		private RegList m_regList = new RegList();
		private RfidTagScanDevice m_rfidTagScanDevice = new RfidTagScanDevice();
		/// <summary>
		/// Unlike the device fields, this one is public and not readonly. Address, Close,
		/// GetGUIBuildDate and every sending Cmd* method use whatever object the field holds at the
		/// moment of the call.
		/// </summary>
		public RemoteIO m_RemoteIO = new RemoteIO(null, true);

		/// <summary>
		/// The getters hand out the live shared objects, not copies. Any change a caller makes is
		/// therefore seen by every query in this class.
		/// </summary>
		public MachineSpecs GetMachineSpecs() { return m_machineSpecs; }
		public PrinterStatus GetPrinterStatus() { return m_printerStatus; }
		public CameraDevice GetCameraDevice() { return m_cameraDevice; }
		public CableCollection GetCableCollection() { return m_cableCollection; }
		public CarriageDevice GetCarriageDevice() { return m_carriageDevice; }
		public JetDevices GetJetDevices() { return m_jetDevices; }
		public JobModel GetJobModel() { return m_jobModel; }
		public LEDDevices GetLEDDevices() { return m_LEDDevices; }
		public MDSDevice GetMDSDevice() { return m_MDSDevice; }
		public PaperDevice GetPaperDevice() { return m_paperDevice; }
		public PlateDevice GetPlateDevice() { return m_plateDevice; }
		public TableDevice GetTableDevice() { return m_tableDevice; }
		public TankDevices GetTankDevices() { return m_tankDevices; }
		public ThermalDevices GetThermalDevices() { return m_thermalDevices; }
		public CutterVacuumDevices GetCutterVacuumDevices() { return m_cutterVacuumDevices; }
		public RegList GetRegList() { return m_regList; }
		public RfidTagScanDevice GetRfidTagScanDevice() { return m_rfidTagScanDevice; }
		public RemoteIO GetRemoteIO() { return m_RemoteIO; }

		/// <summary>
		/// The position that the simulated table takes on when m_tableMoveTime_Sec_sim counts down
		/// to zero. SetNewTablePosition_sim sets it, and SimulateTableMotionIncrement applies it.
		/// </summary>
		private TableDevice.TableState_t m_tableTargetPosition_sim = TableDevice.TableState_t.TableAtHome;

		// A local reference to the form that has started a system mode transition.
		private Form m_activeSystemModeForm = null;

		// This is only for simulation mode.
		private bool m_USBdriveActive_sim = false;	// The USB driver is loaded.

		// This is only for simulation mode.
		private bool m_USBdriveInserted_sim = false;	// A USB memory stick with data has been inserted.

		// This is only for simulation mode, a way for other forms to flag a cover open action for later execution.
		private PrinterStatus.CoverState_t m_coverRequest_sim = PrinterStatus.CoverState_t.CoverUnknown;


		/// <summary>
		/// Returns the form most recently passed to TransferPopupFormOwnership. It is null until
		/// the first such call.
		/// </summary>
		public Form GetActiveSystemModeForm() { return m_activeSystemModeForm; }

		/// <summary>
		/// Only raises the form and gives it focus. A null or already disposed form is skipped, so
		/// a form that was closed but is still referenced is left alone.
		/// </summary>
		private void DoFormOwnershipTransfer(Form whichForm, Form newOwner)
		{
			if ((whichForm != null) && !whichForm.IsDisposed)
			{
				// Also bring all open info forms to the front.
				whichForm.BringToFront();
				whichForm.Focus();
			}
		}

		/// <summary>
		/// First records newOwner as the active system-mode form. Next it raises each tracked popup
		/// whose OwnedBySystemStateForm flag is set. Last, it raises the visible tank, thermal and
		/// printhead forms whatever their ownership. Because this final pass comes after the
		/// ownership pass, those info forms end up above the popups.
		/// </summary>
		public void TransferPopupFormOwnership(Form newOwner)
		{
			// Assigned before any form is touched, so GetActiveSystemModeForm already returns the
			// new owner even if a call in the unguarded ownership pass below throws.
			m_activeSystemModeForm = newOwner;

			// The null test comes first and && short-circuits, so OwnedBySystemStateForm is read
			// only on forms that exist. The same pattern repeats for each tracked form below.
			if ((m_aboutSystem_Form != null) && m_aboutSystem_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_aboutSystem_Form, newOwner);

			if ((m_readyStatus_Form != null) && m_readyStatus_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_readyStatus_Form, newOwner);

			if ((m_BarcodeEntry_Form != null) && m_BarcodeEntry_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_BarcodeEntry_Form, newOwner);

			if ((m_MaterialEntry_Form != null) && m_MaterialEntry_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_MaterialEntry_Form, newOwner);

			if ((m_cableInfo_Form != null) && m_cableInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_cableInfo_Form, newOwner);

			if ((m_cameraInfo_Form != null) && m_cameraInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_cameraInfo_Form, newOwner);

			if ((m_cameraMaint_Form != null) && m_cameraMaint_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_cameraMaint_Form, newOwner);

			if ((m_commConnectInfo_Form != null) && m_commConnectInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_commConnectInfo_Form, newOwner);

			if ((m_functionalTest_Form != null) && m_functionalTest_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_functionalTest_Form, newOwner);

			if ((m_jobCutback_Form != null) && m_jobCutback_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_jobCutback_Form, newOwner);

			if ((m_jobInfo_Form != null) && m_jobInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_jobInfo_Form, newOwner);

			if ((m_jobStatus_Form != null) && m_jobStatus_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_jobStatus_Form, newOwner);

			if ((m_MDSInfo_Form != null) && m_MDSInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_MDSInfo_Form, newOwner);

			if ((m_MDScalibration_Form != null) && m_MDScalibration_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_MDScalibration_Form, newOwner);

			if ((m_paperInfo_Form != null) && m_paperInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_paperInfo_Form, newOwner);

			if ((m_plateInfo_Form != null) && m_plateInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_plateInfo_Form, newOwner);

			if ((m_plateTrim_Form != null) && m_plateTrim_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_plateTrim_Form, newOwner);

			if ((m_printheadInfo_Form != null) && m_printheadInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadInfo_Form, newOwner);

			if ((m_printheadMaint_Form != null) && m_printheadMaint_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadMaint_Form, newOwner);

			if ((m_printheadCalibration_Form != null) && m_printheadCalibration_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadCalibration_Form, newOwner);

			if ((m_printheadVerification_Form != null) && m_printheadVerification_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadVerification_Form, newOwner);

			if ((m_printheadReplace_Form != null) && m_printheadReplace_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadReplace_Form, newOwner);

			if ((m_printheadReplaceAiO_Form != null) && m_printheadReplaceAiO_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_printheadReplaceAiO_Form, newOwner);

			if ((m_surfaceDefects_Form != null) && m_surfaceDefects_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_surfaceDefects_Form, newOwner);

			if ((m_tableInfo_Form != null) && m_tableInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_tableInfo_Form, newOwner);

			if ((m_tableMaint_Form != null) && m_tableMaint_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_tableMaint_Form, newOwner);

			if ((m_tankInfo_Form != null) && m_tankInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_tankInfo_Form, newOwner);

			if ((m_tankInfoPressureSystem_Form != null) && m_tankInfoPressureSystem_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_tankInfoPressureSystem_Form, newOwner);

			if ((m_tankMaintenance_Form != null) && m_tankMaintenance_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_tankMaintenance_Form, newOwner);

			if ((m_thermalInfo_Form != null) && m_thermalInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_thermalInfo_Form, newOwner);

			if ((m_thermalProperties_Form != null) && m_thermalProperties_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_thermalProperties_Form, newOwner);

			if ((m_vacuumInfo_Form != null) && m_vacuumInfo_Form.OwnedBySystemStateForm)
				DoFormOwnershipTransfer(m_vacuumInfo_Form, newOwner);

			// Also bring all open info forms to the front.
			try
			{
				// Each form gets its own try block. An exception from one form, for example one
				// disposed between the Visible check and Focus, is stored in m_debugException and
				// does not stop the remaining forms from being raised.
				if ((m_tankInfo_Form != null) && m_tankInfo_Form.Visible)
				{
					m_tankInfo_Form.BringToFront();
					m_tankInfo_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_tankInfoPressureSystem_Form != null) && m_tankInfoPressureSystem_Form.Visible)
				{
					m_tankInfoPressureSystem_Form.BringToFront();
					m_tankInfoPressureSystem_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_tankMaintenance_Form != null) && m_tankMaintenance_Form.Visible)
				{
					m_tankMaintenance_Form.BringToFront();
					m_tankMaintenance_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_thermalInfo_Form != null) && m_thermalInfo_Form.Visible)
				{
					m_thermalInfo_Form.BringToFront();
					m_thermalInfo_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_thermalProperties_Form != null) && m_thermalProperties_Form.Visible)
				{
					m_thermalProperties_Form.BringToFront();
					m_thermalProperties_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				// The printhead forms are raised after the tank and thermal forms. When several
				// are visible, the last one raised, printhead verification, ends up in front of
				// the others.
				if ((m_printheadInfo_Form != null) && m_printheadInfo_Form.Visible)
				{
					m_printheadInfo_Form.BringToFront();
					m_printheadInfo_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_printheadMaint_Form != null) && m_printheadMaint_Form.Visible)
				{
					m_printheadMaint_Form.BringToFront();
					m_printheadMaint_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_printheadCalibration_Form != null) && m_printheadCalibration_Form.Visible)
				{
					m_printheadCalibration_Form.BringToFront();
					m_printheadCalibration_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
			try
			{
				if ((m_printheadVerification_Form != null) && m_printheadVerification_Form.Visible)
				{
					m_printheadVerification_Form.BringToFront();
					m_printheadVerification_Form.Focus();
				}
			}
			catch (Exception ex) { m_debugException = ex; }
		}
		#region Windows Server related things

		/// <summary>
		/// A pass-through to RemoteIO.Address. This class keeps no copy of its own, so reads and
		/// writes always reflect the current m_RemoteIO object.
		/// </summary>
		public String Address
		{
			get
			{
				return m_RemoteIO.Address;
			}
			set
			{
				m_RemoteIO.Address = value;
			}
		}

		/// <summary>
		/// Stops the remote I/O link and nothing else. The forms and device models are left as they
		/// are.
		/// </summary>
		public void Close()
		{
			m_RemoteIO.Stop();
		}

		public bool GetQuitGUI()
		{
			return m_quitGUI;
		}

		public void SetQuitGUI(bool quit)
		{
			m_quitGUI = quit;
		}

		/// <summary>
		/// The build date comes from the RemoteIO object rather than from this assembly.
		/// </summary>
		public DateTime GetGUIBuildDate()
		{
			return m_RemoteIO.BuildDate;
		}

		#endregion

		#region GUI Support Methods
		/// <summary>
		/// Query the screen size, useful when running in SIMULATION_GUI mode.
		/// </summary>
		/// <returns>Screen size of size in pixels.</returns>
		public Size GetPrimaryScreenSize()
		{
			return m_primaryScreenSize;
		}

		/// <summary>
		/// Query the primary screen's location.
		/// </summary>
		/// <returns>Location of the screen,</returns>
		public Point GetPrimaryScreenLocation() { return m_primaryScreenLocation; }

		/// <summary>
		/// Set the primary screen's location.
		/// </summary>
		/// <param name="pt">Where the primary screen is located at.</param>
		public void SetPrimaryScreenLocation(Point pt) { m_primaryScreenLocation = pt; }


		/// <summary>
		/// Formats a time as 12-hour text. When the time falls on today's day of the month it gives
		/// " h:mm am|pm"; otherwise it gives the weekday name, two spaces and the hour only. For
		/// example, 14:05 today becomes " 2:05 pm", and 09:45 on another day that is a Tuesday
		/// becomes "Tuesday  9 am".
		/// </summary>
		public string FutureDateTimeStr(DateTime timeStampIn)
		{
			DateTime dt = timeStampIn;
			string str;
			bool meridiam = true;

			// Hours 12 to 23 are marked pm and shifted back by 12, so 13 becomes 1 and 12 becomes
			// 0.
			if (dt.Hour >= 12)
			{
				meridiam = false;
				dt = dt.AddHours(-12);
			}

			// An hour of 0 comes from either midnight (am) or noon after the shift (pm), and both
			// display as 12. For example, 00:30 gives " 12:30 am" and 12:10 gives " 12:10 pm".
			string str12hr = (dt.Hour == 0) ? "12" : dt.Hour.ToString();

			if (dt.Day == DateTime.Now.Day)
			{
				str = " " + str12hr + ":";
				// Minutes are padded to two digits, so 7 becomes "07".
				str += dt.Minute.ToString("00");
			}
			else
			{
				// Only the weekday and hour are shown for other days, without minutes.
				str = dt.DayOfWeek.ToString() + "  " + str12hr;
			}

			str += meridiam ? " am" : " pm";
			return str;
		}

		#endregion

		/// <summary>
		/// Exception that has been trapped.
		/// Assists with debugging. Intended to catch problems with passing open forms between owners.
		/// </summary>
		private Exception m_debugException;


		#region Query Methods

		public bool GetDictateMode()
		{
			return m_dictateMode;
		}

		public bool GetShowIconNames()
		{
			return m_showIconNames;
		}

		/// <summary>
		/// The message carried by the exception that CheckSimMode throws when a simulation-only
		/// method runs outside simulation mode.
		/// </summary>
		private const string NotInSimMode = "Simulation call, but not in simulation mode.";

		public bool GetSimulationMode()
		{
			return m_simulationMode;
		}

		/// <summary>
		/// Switching simulation on also turns dictate mode off. After that, every Get*Allowed query
		/// uses the local rules, and no code here restores dictate mode. The mode is then passed to
		/// fifteen device and status objects. RegList, RfidTagScanDevice and RemoteIO are not told.
		/// </summary>
		public void SetSimulationMode(bool mode)
		{
			m_simulationMode = mode;
			if (m_simulationMode)
				m_dictateMode = false;

			m_machineSpecs.SetSimMode(mode);
			m_printerStatus.SetSimMode(mode);
			m_cableCollection.SetSimMode(mode);
			m_cameraDevice.SetSimMode(mode);
			m_carriageDevice.SetSimMode(mode);
			m_jetDevices.SetSimMode(mode);
			m_jobModel.SetSimMode(mode);
			m_LEDDevices.SetSimMode(mode);
			m_MDSDevice.SetSimMode(mode);
			m_paperDevice.SetSimMode(mode);
			m_plateDevice.SetSimMode(mode);
			m_tableDevice.SetSimMode(mode);
			m_tankDevices.SetSimMode(mode);
			m_thermalDevices.SetSimMode(mode);
			m_cutterVacuumDevices.SetSimMode(mode);
		}

		/// <summary>
		/// Never returns false: outside simulation mode it throws. As a result, the "if
		/// (!CheckSimMode()) return" guards in callers never take their return branch, and those
		/// callers raise an exception instead.
		/// </summary>
		protected bool CheckSimMode()
		{
			if (!m_simulationMode)
			{
				throw new Exception(NotInSimMode);
			}

			return true;
		}

		/// <summary>
		/// Seeds the six thermal devices with fixed readings and limits, clears their simulated
		/// communication faults, and closes the cover. It must run after SetSimulationMode(true),
		/// or CheckSimMode throws.
		/// </summary>
		public void SimulationInit_sim()
		{
			if (!CheckSimMode())
				return;

			// thermalData.Reading is the high resolution temperature (x10).
			m_thermalDevices.BuildJet.SetValues(120, 120, 120, 0, 2, -1, 130, 15, false, false, 0, 0);
			m_thermalDevices.BuildLine.SetValues(130, 130, 130, 0, 2, -1, 130, 15, false, false, 0, 0);
			m_thermalDevices.SupportJet.SetValues(115, 115, 115, 0, 2, -1, 130, 15, false, false, 0, 0);
			m_thermalDevices.SupportLine.SetValues(110, 110, 110, 0, 2, -1, 130, 15, false, false, 0, 0);
			m_thermalDevices.MaterialTanks.SetValues(120, 120, 120, 0, 2, -1, 130, 15, false, false, 0, 0);
			m_thermalDevices.Chamber.SetValues(27, 27, 27, 0, 9, -9, 40, 15, false, false, 0, 0);

			// This is instead of marking dirty and having exceptions cropping up during thread startup.
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildJet, false);
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.BuildLine, false);
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportJet, false);
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.SupportLine, false);
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.MaterialTanks, false);
			m_thermalDevices.SetCommFault_sim(m_thermalDevices.Chamber, false);

			// Starting with the cover closed means GetSystemCloseCoverToContinue reports false. It
			// also means a later change to Idle through ChangeSystemStates_sim will reposition the
			// table, since that step needs the cover closed.
			m_printerStatus.SetCoverState_sim(PrinterStatus.CoverState_t.CoverClose);
		}

		#endregion

		#region Action Methods for Screens

		///////////////////////////////////////////////
		private string m_printerStatusText_sim = "";
		/// <summary>
		/// The status text is set by the simulated table moves and by job clearing, and
		/// SimulateTableMotionIncrement clears it when a move finishes.
		/// </summary>
		public string GetPrinterStatusText_sim()
		{
			if (!CheckSimMode())
				return "";

			return m_printerStatusText_sim;
		}

		public void SetPrinterStatusText_sim(string statusStr)
		{
			if (!CheckSimMode())
				return;

			m_printerStatusText_sim = statusStr;
		}


		/// <summary>
		/// Applies a pending cover request only when one exists and the table is not in motion,
		/// then clears it and returns true. During a move the request stays pending for a later
		/// call. For example, RequestCoverOpen_sim during homing returns false here until the move
		/// ends; the next call then opens the cover.
		/// </summary>
		public bool ExecuteCoverRequest_sim()
		{
			if (!CheckSimMode())
				return false;

			bool executed = false;

			if (m_coverRequest_sim != PrinterStatus.CoverState_t.CoverUnknown
			&&  !m_tableDevice.GetTableInMotion())
			{
				m_printerStatus.SetCoverState_sim(m_coverRequest_sim);
				m_coverRequest_sim = PrinterStatus.CoverState_t.CoverUnknown;
				executed = true;
				// Only an opening sets the status text. Closing leaves the current text unchanged.
				if (m_printerStatus.GetCoverOpen())
					m_printerStatusText_sim = "Cover opened";
			}

			return executed;
		}

		/// <summary>
		/// Has no simulation-mode check, so it reports the flag in either mode.
		/// </summary>
		public bool GetUSBdriveInserted_sim()
		{
			return m_USBdriveInserted_sim;
		}

		/// <summary>
		/// Returns quietly outside simulation mode rather than throwing as CheckSimMode would. Any
		/// change made while in Standby, whether insertion or removal, also wakes the simulated
		/// printer to Idle.
		/// </summary>
		public void SetUSBdriveInserted_sim(bool inserted)
		{
			if (!m_simulationMode)
				return;

			m_USBdriveInserted_sim = inserted;
			if (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.Standby_st)
				ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
		}

		public bool GetUSBdriveActive_sim()
		{
			return m_USBdriveActive_sim;
		}

		/// <summary>
		/// Has no mode check at all. CmdJobClear resets this flag, together with the inserted flag,
		/// when it clears a simulated job.
		/// </summary>
		public void SetUSBdriveActive_sim(bool active)
		{
			m_USBdriveActive_sim = active;
		}

		/// <summary>
		/// Holds a system-state change that was requested while the table was moving. Unknown_st
		/// means nothing is pending, and only the latest deferred request is kept.
		/// </summary>
		private PrinterStatus.PrinterState_t m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;
		/// <summary>
		/// The system state just before the most recently applied simulated state change. It is
		/// updated both here and when a deferred change is applied.
		/// </summary>
		private PrinterStatus.PrinterState_t m_systemStateLast_sim = PrinterStatus.PrinterState_t.Unknown_st;

		/// <summary>
		/// Sets the simulated system state unless the table is moving, in which case the new state
		/// waits in m_systemStateDelayed_sim until SimulateTableMotionIncrement completes the move.
		/// An immediate change also discards any older deferred request.
		/// </summary>
		public void ChangeSystemStates_sim(PrinterStatus.PrinterState_t newState)
		{
			if (!CheckSimMode())
				return;

			if (m_tableDevice.GetTableInMotion())
			{
				m_systemStateDelayed_sim = newState;
				return;
			}

			m_systemStateLast_sim = m_printerStatus.GetSystemState();
			m_printerStatus.SetSystemState_sim(newState);
			m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;

			// The else pairs with the inner plate test. With the cover closed and the new state
			// Idle, a missing plate sends the table home and any other plate state sends it to the
			// top of foam. Other states leave the table alone.
			if (m_printerStatus.GetCoverClosed()
			&&  GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
				if (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateMissing)
					MoveTableHome_sim();
				else
					MoveTableTopOfFoam_sim();
		}

		/// <summary>
		/// Reacts only to transitions. Going to JobNone clears the job name. Entering JobRunning
		/// from any other state starts the job and marks the plate in use. Leaving JobRunning
		/// resets progress to 0. Setting JobRunning while already running does not restart the job.
		/// The new state is stored in every case.
		/// </summary>
		public void ChangeJobState_sim(JobModel.JobModelState_t newJobState)
		{
			if (!CheckSimMode())
				return;

			// Retrieve the existing job state.
			JobModel.JobModelState_t oldJobState = m_jobModel.GetJobState();

			if (newJobState == JobModel.JobModelState_t.JobNone)
			{
				m_jobModel.SetJobName_sim("");
			}
			else if (newJobState == JobModel.JobModelState_t.JobRunning && oldJobState != JobModel.JobModelState_t.JobRunning)
			{
				m_jobModel.InitiateJobStart_sim(30);
				m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateInUse);
			}
			else if (newJobState != JobModel.JobModelState_t.JobRunning && oldJobState == JobModel.JobModelState_t.JobRunning)
			{
				m_jobModel.UpdateJobProgress_sim(0);
			}

			m_jobModel.SetJobState_sim(newJobState);
		}
		///////////////////////////////////////////////
		private int m_MDScalTime_Sec_sim = 0;

		/// <summary>
		/// A periodic tick that does nothing while the timer is zero. The call that takes it from 1
		/// to 0 advances exactly one sequence step, and the timer is not rearmed, so each start or
		/// proceed command yields a single automatic step.
		/// </summary>
		public void SimulateMDScalibration()
		{
			if (!CheckSimMode())
				return;

			if (m_MDScalTime_Sec_sim > 0)
			{
				--m_MDScalTime_Sec_sim;
				if (m_MDScalTime_Sec_sim == 0)
					SetMDSSequenceStepNext_sim();
			}
		}

		public void SetMDSSequenceStepNext_sim()
		{
			if (!CheckSimMode())
				return;

			MDSDevice.MDScalSequence_t step = m_MDSDevice.GetMDScalSequenceStep();

			// The step stops advancing at DoingCalChips. This relies on the MDScalSequence_t member
			// order.
			if (step < MDSDevice.MDScalSequence_t.DoingCalChips)
				step += 1;

			// Landing on either user-wait step queues a cover-open request. The cover itself
			// changes only when ExecuteCoverRequest_sim later applies the request.
			if (step == MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup || step == MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry)
				RequestCoverOpen_sim();

			m_MDSDevice.SetMDScalSequenceStep_sim(step);
		}

		/// <summary>
		/// Rewinds the sequence to CalInit. Zeroing the timer keeps a pending tick from advancing a
		/// sequence that has already been stopped.
		/// </summary>
		public void SetMDSSequenceStepStop_sim()
		{
			if (!CheckSimMode())
				return;

			m_MDSDevice.SetMDScalSequenceStep_sim(MDSDevice.MDScalSequence_t.CalInit);
			// hold here because this stop could be the close of the screen.
			m_MDScalTime_Sec_sim = 0;
		}

		public void SetMDSSequenceStepTerminate_sim()
		{
			if (!CheckSimMode())
				return;

			// Terminate resets the step just as stop does, but also marks the MDS device as failed
			// calibration.
			m_MDSDevice.SetMDScalSequenceStep_sim(MDSDevice.MDScalSequence_t.CalInit);
			m_MDSDevice.SetMDSState_sim(MDSDevice.MDSState_t.MDSDeviceCalibrationFailed);
			// hold here because this stop could be the close of the screen.
			m_MDScalTime_Sec_sim = 0;
		}
		///////////////////////////////////////////////
		public void MoveTableHome_sim()
		{
			if (!CheckSimMode())
				return;

			TableDevice.TableState_t crntState = m_tableDevice.GetTableState();

			if (crntState == TableDevice.TableState_t.TableAtHome || crntState == TableDevice.TableState_t.TableMovingUp)
				return;

			SetPrinterStatusText_sim("Homing table, please wait...");
			SetNewTablePosition_sim(TableDevice.TableState_t.TableAtHome);
		}

		/// <summary>
		/// Unlike MoveTableHome_sim, any table motion blocks this request, so it cannot redirect a
		/// move that is already under way.
		/// </summary>
		public void MoveTableTopOfFoam_sim()
		{
			if (!CheckSimMode())
				return;

			TableDevice.TableState_t crntState = m_tableDevice.GetTableState();

			if (crntState == TableDevice.TableState_t.TableAtTOF || m_tableDevice.GetTableInMotion())
				return;

			SetPrinterStatusText_sim("Positioning table to top of foam, please wait...");
			SetNewTablePosition_sim(TableDevice.TableState_t.TableAtTOF);
		}

		/// <summary>
		/// Follows the same guard as MoveTableTopOfFoam_sim: at top of model, or any motion,
		/// returns without setting the status text or starting a move.
		/// </summary>
		public void MoveTableTopOfModel_sim()
		{
			if (!CheckSimMode())
				return;

			TableDevice.TableState_t crntState = m_tableDevice.GetTableState();

			if (crntState == TableDevice.TableState_t.TableAtTOM || m_tableDevice.GetTableInMotion())
				return;

			SetPrinterStatusText_sim("Positioning table to top of model, please wait...");
			SetNewTablePosition_sim(TableDevice.TableState_t.TableAtTOM);
		}

		/// <summary>
		/// Ticks left in the current simulated table move. SetNewTablePosition_sim loads it from
		/// the timing constants, and SimulateTableMotionIncrement counts it down by one per call.
		/// </summary>
		private int m_tableMoveTime_Sec_sim = 0;

		// The table does not persist a numeric position value.
		private void SetNewTablePosition_sim(TableDevice.TableState_t newPos)
		{
			if (!CheckSimMode())
				return;

			TableDevice.TableState_t crntState = m_tableDevice.GetTableState();

			// While the table is moving, its state is TableMovingUp or TableMovingDown, so any of
			// the three targets passes this test and may redirect the move.
			if (newPos != crntState && (newPos == TableDevice.TableState_t.TableAtHome || newPos == TableDevice.TableState_t.TableAtTOF || newPos == TableDevice.TableState_t.TableAtTOM))
			{
				bool goingUp = true;
				switch (crntState)
				{
					// From home every accepted target lies below, so both branches move the table
					// down.
					case TableDevice.TableState_t.TableAtHome:
						if (newPos == TableDevice.TableState_t.TableAtTOF)	// 3.5 sec down
						{
							goingUp = false;
							m_tableMoveTime_Sec_sim = TimeHomeToTOF;
						}
						else	// 4 sec down
						{
							goingUp = false;
							m_tableMoveTime_Sec_sim = TimeHomeToTOM;
						}
						break;
					// From top of foam, home is reached by moving up and top of model by moving
					// down.
					case TableDevice.TableState_t.TableAtTOF:
						if (newPos == TableDevice.TableState_t.TableAtHome)	// 3.5 sec up
						{
							goingUp = true;
							m_tableMoveTime_Sec_sim = TimeTOFtoHome;
						}
						else	// 4 sec down
						{
							goingUp = false;
							m_tableMoveTime_Sec_sim = TimeTOFtoTOM;
						}
						break;
					// From top of model both accepted targets are reached by moving up.
					case TableDevice.TableState_t.TableAtTOM:
						if (newPos == TableDevice.TableState_t.TableAtTOF)	// 3.5 sec up
						{
							goingUp = true;
							m_tableMoveTime_Sec_sim = TimeTOFtoHome;
						}
						else	// 4 sec up
						{
							goingUp = true;
							m_tableMoveTime_Sec_sim = TimeTOMtoHome;
						}
						break;
					// A table already moving up reverses only for a top-of-model target. The
					// countdown is not reloaded, so the new target is reached when the remaining
					// ticks run out. For example, with 12 ticks left and a new top-of-model
					// target, the table moves down and arrives 12 ticks later.
					case TableDevice.TableState_t.TableMovingUp:
						if (newPos == TableDevice.TableState_t.TableAtTOM)
							goingUp = false;
						break;
					// A table moving down reverses for a home or top-of-foam target and keeps
					// going down for top of model. In every case the remaining ticks are kept.
					case TableDevice.TableState_t.TableMovingDown:
						if (newPos == TableDevice.TableState_t.TableAtHome || newPos == TableDevice.TableState_t.TableAtTOF)
							goingUp = true;
						break;
					// From an arbitrary position the move is always treated as upward, taking 24
					// ticks to top of foam or 30 ticks to any other target.
					case TableDevice.TableState_t.TableAtPos:
						goingUp = true;
						if (newPos == TableDevice.TableState_t.TableAtTOF)
							m_tableMoveTime_Sec_sim = TimePosToTOF;
						else
							m_tableMoveTime_Sec_sim = TimePosToHome;
						break;
					// An unknown position is treated as a downward move lasting 30 ticks.
					case TableDevice.TableState_t.TableUnknown:
						goingUp = false;
						m_tableMoveTime_Sec_sim = 30;
						break;
					// Any other state leaves goingUp at true and gives the move 20 ticks.
					default:
						m_tableMoveTime_Sec_sim = 20;
						break;
				}

				// The table now reports a moving state, and the target is remembered so that
				// SimulateTableMotionIncrement can set it as the final state.
				m_tableDevice.SetTableState((goingUp) ? TableDevice.TableState_t.TableMovingUp : TableDevice.TableState_t.TableMovingDown);
				m_tableTargetPosition_sim = newPos;
			}
		}

		// Called periodically while sim mode runs.
		// The move time normally persists from one call until the next, decrementing toward done.
		public void SimulateTableMotionIncrement()
		{
			if (!CheckSimMode())
				return;

			// When the last tick runs out, the table takes on its target state, then any deferred
			// system state is applied, and finally the status text is cleared. A deferred Idle is
			// applied directly through SetSystemState_sim, so it does not trigger the automatic
			// table repositioning that ChangeSystemStates_sim performs.
			if (m_tableMoveTime_Sec_sim > 0)
			{
				--m_tableMoveTime_Sec_sim;
				if (m_tableMoveTime_Sec_sim == 0)
				{
					m_tableDevice.SetTableState(m_tableTargetPosition_sim);
					if (m_systemStateDelayed_sim != PrinterStatus.PrinterState_t.Unknown_st)
					{
						m_systemStateLast_sim = GetPrinterStatus().GetSystemState();
						GetPrinterStatus().SetSystemState_sim(m_systemStateDelayed_sim);
						m_systemStateDelayed_sim = PrinterStatus.PrinterState_t.Unknown_st;
					}
					// clear the message about table motion being delayed.
					m_printerStatusText_sim = "";
				}
			}
		}

		// Timinng Constants for the base simulation
		const int TimeHomeToTOF = 35;
		/// <summary>
		/// These values are tick counts consumed by SimulateTableMotionIncrement, one per call.
		/// They are not elapsed time measured by this class.
		/// </summary>
		const int TimeTOFtoHome = 35;
		const int TimeHomeToTOM = 40;
		const int TimeTOMtoHome = 40;
		const int TimeTOFtoTOM = 40;
		const int TimePosToTOF = 24;
		const int TimePosToHome = 30;

		// See note for ExecuteCoverRequest_sim(), without remote commands forms need to call this method.
		public void RequestCoverOpen_sim()
		{
			CheckSimMode();

			m_coverRequest_sim = PrinterStatus.CoverState_t.CoverOpen;
		}

		public void RequestCoverClose_sim()
		{
			CheckSimMode();

			m_coverRequest_sim = PrinterStatus.CoverState_t.CoverClose;
		}
		///////////////////////////////////////////////
		public bool GetSystemThermalFaultActive()
		{
			return (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st) || m_thermalDevices.GetAnyThermalFaultActive();
		}

		public bool GetSystemAnyFaultActive()
		{
			// Ors twelve subsystem fault checks and stops at the first that reports true. It uses
			// JobModel's own fault flag, not GetSystemJobFaultActive, and it does not count
			// Standby the way GetSystemThermalFaultActive does.
			bool fault
				= m_cableCollection.GetAnyCableDisconnectActive()
				|| m_cameraDevice.GetCameraFaultActive()
				|| m_carriageDevice.GetCarriageFaultActive()
				|| m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
				|| m_MDSDevice.GetMDSFaultActive()
				|| m_paperDevice.GetPaperFaultActive()
				|| m_plateDevice.GetPlateFaultActive()
				|| m_tankDevices.GetTankFaultActive()
				|| m_thermalDevices.GetAnyThermalFaultActive()
				|| m_cutterVacuumDevices.GetCutterFaultActive()
				|| m_cutterVacuumDevices.GetVacuumFaultActive()
				|| m_jobModel.GetJobFaultActive()
				;

			return fault;
		}

		public bool GetSystemFoamIsLow()
		{
			return m_plateDevice.GetFoamIsLow();
		}

		public bool GetSystemFoamIsOut()
		{
			// Foam is also reported out when the top-of-foam position is below 1.0 mils, including
			// a reported position of zero.
			return (m_plateDevice.GetFoamIsOut() || m_tableDevice.GetTopOfFoamPosition_mils() < 1.0F);
		}

		public bool GetSystemCloseCoverToContinue()
		{
			// True only during Init with the cover open. The same open cover in any other state
			// does not trigger this prompt.
			return m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Init_st && m_printerStatus.GetCoverOpen();
		}

		/// <summary>
		/// In dictate mode retrieval needs the controller's enable and an idle copy state. In local
		/// mode the first two tests are overridden to true. Both modes still honour
		/// IconsBlockedAtGUI.
		/// </summary>
		public bool GetOneTouchLogRetrievalAllowed()
		{
			bool allowed
				= m_commandEnables.OneTouchLogRetrievalAllowed
				&& m_printerStatus.GetOneTouchLogRetrievalState() == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle
				;

			if (!m_dictateMode)
				allowed = true;

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemUserInteractionRequired()
		{
			bool result;

			// In dictate mode the controller's flag is used as it stands. In local mode
			// interaction is required in Idle or JobPaused whenever any of the start or resume
			// readiness checks fails, and never in other states.
			if (m_dictateMode)
			{
				result = m_printerStatus.GetUserInteractionRequired();
			}
			else
			{
				PlateDevice.PlateState_t plateState = m_plateDevice.GetPlateState();
				JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
				PrinterStatus.PrinterState_t systemState = GetPrinterStatus().GetSystemState();
				switch (systemState)
				{
					case PrinterStatus.PrinterState_t.Idle_st:
						// Interaction is needed unless the job is ready, paper and plate can start
						// a job, the cutter has no fault, the vacuum is ready and no material is
						// needed. For example, a staged job with the build tank Low counts as
						// needed, because GetSystemMaterialNeeded returns 1.
						result
							= !(jobState == JobModel.JobModelState_t.JobReady
							&& m_paperDevice.GetPaperReadyToStartJob()
							&& m_plateDevice.GetPlateReadyToStartJob()
							&& !m_cutterVacuumDevices.GetCutterFaultActive()
							&& m_cutterVacuumDevices.GetVacuumReadyToStartJob()
							&& GetSystemMaterialNeeded() == JetKind_t.JetNone
							);
						break;
					case PrinterStatus.PrinterState_t.JobPaused_st:
						// A paused job may be in either the JobRunning or JobReady state. Here the
						// resume variants of the paper, plate and vacuum checks apply, along with
						// cutter readiness.
						result
							= !((jobState == JobModel.JobModelState_t.JobRunning || jobState == JobModel.JobModelState_t.JobReady)
							&& m_paperDevice.GetPaperReadyToResumeJob()
							&& m_plateDevice.GetPlateReadyToResumeJob()
							&& m_cutterVacuumDevices.GetCutterReady()
							&& m_cutterVacuumDevices.GetVacuumReadyToResumeJob()
							&& GetSystemMaterialNeeded() == JetKind_t.JetNone
							);
						break;
					default:
						result = false;
						break;
				}
			}

			return result;
		}

		/// <summary>
		/// In local mode it is busy while the camera is in use, plate or jet prep is running, a
		/// model is loading or being checked, or the table is moving.
		/// </summary>
		public bool GetSystemBusyDoingPrep()
		{
			if (m_dictateMode)
				return m_printerStatus.GetBusyDoingPrep();

			JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

			bool busy
				= m_cameraDevice.GetCameraInUse()
				|| m_plateDevice.GetPlatePrepActive()
				|| m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
				|| jobState == JobModel.JobModelState_t.JobModelLoading
				|| jobState == JobModel.JobModelState_t.JobModelChecking
				|| m_tableDevice.GetTableInMotion()
				;

			return busy;
		}

		/// <summary>
		/// Unlike GetSystemBusyDoingPrep, this check ignores model loading and checking but counts
		/// the paper mechanism being in use.
		/// </summary>
		public bool GetSystemBusyDoingMechPrep()
		{
			if (m_dictateMode)
				return m_printerStatus.GetBusyDoingMechPrep();

			bool busy
				= m_cameraDevice.GetCameraInUse()
				|| m_plateDevice.GetPlatePrepActive()
				|| m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
				|| m_tableDevice.GetTableInMotion()
				|| m_paperDevice.GetPaperInUse()
				;

			return busy;
		}

		public bool GetSystemCautionStatus()
		{
			PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();

			// A caution is any single soft condition: a dusty lens, low paper, low foam, a failed
			// jet test, a tank at LevelVeryLow, a filter replacement due, or a cutter or vacuum
			// caution.
			bool caution
				= m_cameraDevice.GetCameraState() == CameraDevice.CameraDeviceState_t.CameraDeviceLensDusty
				|| m_paperDevice.GetPaperState() == PaperDevice.PaperState_t.PaperDeviceLow
				|| m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateLowFoam
				|| m_jetDevices.BuildJet.GetJetTestFailed()
				|| m_jetDevices.SupportJet.GetJetTestFailed()
				|| m_tankDevices.BuildTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelVeryLow
				|| m_tankDevices.SupportTank.GetMaterialLevel() == TankDevices.MaterialLevel_t.LevelVeryLow
				|| m_tankDevices.GetFilterReplacementDue()
				|| m_cutterVacuumDevices.GetCutterCautionActive()
				|| m_cutterVacuumDevices.GetVacuumCautionActive()
				;

			// Material-shortage cautions are added only while a job is running on a printer
			// identified as an AIO.
			if ( (GetJobModel().GetJobState() == JobModel.JobModelState_t.JobRunning)
			&&   (GetMachineSpecs().IsThisPrinterAnAIO() == true))
			{
				caution |= m_tankDevices.GetMaterialShortage(MaterialKind_t.BuildMaterial)
					|| m_tankDevices.GetMaterialShortage(MaterialKind_t.SupportMaterial);
			}

			return caution;
		}

		/// <summary>
		/// Connected to the One Touch status bar icon, based on looking at the current state size of the tanks.
		/// </summary>
		/// <returns>Decoded materials that the printer needs.</returns>
		public JetKind_t GetSystemMaterialNeeded()
		{
			int needed = 0;	// JetKind_t.JetNone

			// also True for PrinterState_t.Unknown_st
			if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Standby_st)
			{
				TankDevices.MaterialLevel_t buildTankState = m_tankDevices.BuildTank.GetMaterialLevel();
				TankDevices.MaterialLevel_t supportTankState = m_tankDevices.SupportTank.GetMaterialLevel();
				// Build adds 1 and support adds 2, so both together give 3. The sum is cast
				// straight to JetKind_t, which relies on that enum's numbering. With a job staged,
				// LevelLow already counts: build Low with support OK gives 1. With no job staged,
				// only LevelVeryLow or LevelEmpty count, so the same tanks give 0.
				if (m_jobModel.GetJobReadyToStart())
				{
					// Provide a larger margin when a job is staged to avoid the risk of a material shortage at the onset of a job.
					needed += (buildTankState == TankDevices.MaterialLevel_t.LevelLow
						|| buildTankState == TankDevices.MaterialLevel_t.LevelVeryLow
						|| buildTankState == TankDevices.MaterialLevel_t.LevelEmpty) ? 1 : 0;
					needed += (supportTankState == TankDevices.MaterialLevel_t.LevelLow
						|| supportTankState == TankDevices.MaterialLevel_t.LevelVeryLow
						|| supportTankState == TankDevices.MaterialLevel_t.LevelEmpty) ? 2 : 0;
				}
				else
				{
					// Build Material
					needed += (buildTankState == TankDevices.MaterialLevel_t.LevelVeryLow
						|| buildTankState == TankDevices.MaterialLevel_t.LevelEmpty) ? 1 : 0;

					// Support Material
					needed += (supportTankState == TankDevices.MaterialLevel_t.LevelVeryLow
						|| supportTankState == TankDevices.MaterialLevel_t.LevelEmpty) ? 2 : 0;
				}
			}

			return (JetKind_t)needed;
		}

		/// <summary>
		/// Icons are blocked while the remote-command lockout is active or the controller link is
		/// down. Almost every Get*Allowed method ands its result with the negation of this check.
		/// </summary>
		public bool IconsBlockedAtGUI()
		{
			return m_printerStatus.GetRemoteCommandsLockoutActive() || !m_printerStatus.GetSSIctrlCommConnected();
		}

		public bool GetSystemCoverOpenAllowed()
		{
			bool allowed;

			// In dictate mode the controller's enable applies, provided the cutter is not in use.
			if (m_dictateMode)
			{
				allowed = m_commandEnables.CoverOpenAllowed && !m_cutterVacuumDevices.GetCutterInUse();
			}
			else
			{
				// In local mode a cover that is already open cannot be opened again. Otherwise the
				// decision is taken per system state, and in Idle it depends on no mechanical prep
				// being under way.
				if (m_printerStatus.GetCoverOpen())
				{
					allowed = false;
				}
				else
				{
					allowed = m_commandEnables.CoverOpenAllowed;
					PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
					switch (systemState)
					{
						case PrinterStatus.PrinterState_t.Init_st:				// not allowed in startup
							allowed = false;
							break;
						case PrinterStatus.PrinterState_t.Diagnostic_st:
							allowed = true;
							break;
						case PrinterStatus.PrinterState_t.Idle_st:
							allowed = !GetSystemBusyDoingMechPrep();
							break;
						case PrinterStatus.PrinterState_t.Standby_st:
							allowed = true;
							break;
						case PrinterStatus.PrinterState_t.JobWaiting_st:		// Not Allowed, job started but not support jet has not completed sustain period at this point.
							allowed = false;
							break;
						case PrinterStatus.PrinterState_t.JobRunning_st:		// Not Allowed
							allowed = false;
							break;
						case PrinterStatus.PrinterState_t.JobPaused_st:
							allowed = true;
							break;
						case PrinterStatus.PrinterState_t.CalRunning_st:		// Not Allowed
							allowed = false;
							break;
						case PrinterStatus.PrinterState_t.CalPaused_st:
							allowed = true;
							break;
						default:								// PrinterState_t.Unknown_st, Only some can be enabled.
							allowed = false;
							break;
					}
				}
			}

			allowed = false;	// Opening the cover from the GUI is disabled.

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCoolingFanAllowed()
		{
			// The controller's enable is used in both modes, without a local rule.
			return m_commandEnables.CoolingFanAllowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemStandbyAllowed()
		{
			bool allowed;

			if (m_dictateMode)
			{
				allowed = m_commandEnables.StandbySleepAllowed;
			}
			else
			{
				// In local mode standby is offered only from Idle.
				allowed = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st);
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemStopActivityAllowed()
		{
			bool allowed;
			if (m_dictateMode)
			{
				allowed = m_commandEnables.StopAllActionAllowed;
			}
			else
			{
				// The local rule reads the busy flags reported in PrinterStatus, not the locally
				// computed GetSystemBusyDoingPrep result.
				allowed = (m_printerStatus.GetBusyDoingMechPrep() || m_printerStatus.GetBusyDoingPrep());
			}

			return allowed && !IconsBlockedAtGUI();
		}

		/// <summary>
		/// In local mode wake is offered only from Standby, which mirrors the local standby rule.
		/// </summary>
		public bool GetSystemWakeAllowed()
		{
			bool allowed;
			if (m_dictateMode)
				allowed = m_commandEnables.StandbyWakeAllowed;
			else
				allowed = (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st);

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemFunctionTestAllowed()
		{
			return m_commandEnables.FunctionTestAllowed && !IconsBlockedAtGUI();
		}

		/// <summary>
		/// Says whether everything but the cover is ready. In dictate mode that means the cover is
		/// open and no fault is active. In local mode a closed cover gives false, and Idle and
		/// JobPaused run the full start or resume checklists. The final result depends on the
		/// controller link, but unlike most queries it ignores the remote lockout.
		/// </summary>
		public bool GetSystemReadyButCoverOpen()
		{
			bool ready;

			if (m_dictateMode)
			{
				ready = m_printerStatus.GetCoverOpen() && !GetSystemAnyFaultActive();
			}
			else
			{
				PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
				if (m_printerStatus.GetCoverClosed())
				{
					ready = false;
				}
				else
				{
					switch (systemState)
					{
						case PrinterStatus.PrinterState_t.Idle_st:
							// In Idle the tank levels may sit anywhere from LevelOK to LevelFull
							// inclusive, which relies on the MaterialLevel_t order. A build tank
							// exactly at LevelOK therefore passes here.
							ready
								= m_cameraDevice.GetCameraReady()
								&& m_cableCollection.GetCablesReady()
								&& !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
								&& m_jobModel.GetJobState() == JobModel.JobModelState_t.JobReady
								&& m_paperDevice.GetPaperReadyToStartJob()
								&& m_plateDevice.GetPlateReadyToStartJob()
								&& !m_tableDevice.GetTableInMotion()
								&& GetSystemMaterialNeeded() == JetKind_t.JetNone
								&& m_tankDevices.BuildTank.GetMaterialLevel() >= TankDevices.MaterialLevel_t.LevelOK
								&& m_tankDevices.BuildTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
								&& m_tankDevices.SupportTank.GetMaterialLevel() >= TankDevices.MaterialLevel_t.LevelOK
								&& m_tankDevices.SupportTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
								&& !m_thermalDevices.GetAnyThermalFaultActive()
								&& m_cutterVacuumDevices.GetCutterReady()
								&& m_cutterVacuumDevices.GetVacuumReadyToStartJob()
								;
							break;
						case PrinterStatus.PrinterState_t.JobPaused_st:
							// A paused job needs both tanks strictly above LevelOK, so a tank at
							// exactly LevelOK fails here even though it passes the Idle checklist.
							ready
								= m_cameraDevice.GetCameraReady()
								&& m_cableCollection.GetCablesReady()
								&& !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
								&& m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning
								&& m_paperDevice.GetPaperReadyToResumeJob()
								&& !m_tableDevice.GetTableInMotion()
								&& m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
								&& m_tankDevices.BuildTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
								&& m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
								&& m_tankDevices.SupportTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
								&& !m_thermalDevices.GetAnyThermalFaultActive()
								&& m_cutterVacuumDevices.GetCutterReady()
								&& m_cutterVacuumDevices.GetVacuumReadyToResumeJob()
								;
							break;
						case PrinterStatus.PrinterState_t.JobWaiting_st:	// allow for the mixer to settle
						case PrinterStatus.PrinterState_t.JobRunning_st:	// The cover can't be opened in this state.
							ready = false;
							break;
						default:
							ready = false;
							break;
					}
				}
			}

			return ready && m_printerStatus.GetSSIctrlCommConnected();
		}

		public bool GetSystemFanUseAllowed()
		{
			// In local mode the fan is always offered, subject only to IconsBlockedAtGUI.
			bool allowed = m_commandEnables.FanPowerAllowed;

			if (!m_dictateMode)
			{
				allowed = true;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCameraUseAllowed()
		{
			bool allowed = m_commandEnables.CameraUseAllowed;

			if (!m_dictateMode)
			{
				// In local mode the camera is usable only in Idle, JobPaused, Standby or
				// Diagnostic.
				allowed
					= (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st)
					|| (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
					|| (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st)
					|| (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Diagnostic_st);
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCarriageHomeAllowed()
		{
			bool allowed = m_commandEnables.CarriageHomeAllowed;

			if (!m_dictateMode)
			{
				// Local homing needs a state other than JobRunning, a closed cover that is not in
				// the middle of opening, and a stationary table.
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCarriageParkAllowed()
		{
			bool allowed = m_commandEnables.CarriageParkAllowed;

			if (!m_dictateMode)
			{
				// Parking uses the same local tests as homing, except that it does not check
				// whether the cover is opening.
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_tableDevice.GetTableInMotion();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCutterUseAllowed()
		{
			bool allowed = m_commandEnables.CutterPowerAllowed;

			if (!m_dictateMode)
			{
				// Local cutter use follows the same four tests as carriage homing.
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCutterPickupTestAllowed()
		{
			bool allowed = m_commandEnables.CutterPickupTestAllowed;

			if (!m_dictateMode)
			{
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemVacuumUseAllowed()
		{
			return m_commandEnables.VacuumUseAllowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobCutbackAllowed()
		{
			// does not return an unknown.
			return m_commandEnables.CutbackEnable;
		}

		public bool GetSystemStopJetActivityAllowed()
		{
			bool allowed = false;

			if (m_dictateMode)
			{
				// In dictate mode jet activity cannot be stopped while a job is running or
				// waiting, or while the jets are wiping.
				if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
				&&  m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobWaiting_st
				&& m_jetDevices.GetJetState(JetKind_t.JetBldSpt) != JetDevices.JetState_t.JetWipe)
				{
					// In dictate mode, jet activity can be stopped when the controller allows
					// stop-all, or when either jet is in a prep state (strictly between the
					// Range_JetPrep bounds). This relies on the JetState_t member order.
					allowed
						= m_commandEnables.StopAllActionAllowed
						|| (m_jetDevices.GetJetState(JetKind_t.JetBld) > JetDevices.JetState_t.Range_JetPrep_Lower && m_jetDevices.GetJetState(JetKind_t.JetBld) < JetDevices.JetState_t.Range_JetPrep_Upper)
						|| (m_jetDevices.GetJetState(JetKind_t.JetSpt) > JetDevices.JetState_t.Range_JetPrep_Lower && m_jetDevices.GetJetState(JetKind_t.JetSpt) < JetDevices.JetState_t.Range_JetPrep_Upper);
				}
				// This veto comes after the state block, so an MDS calibration in progress blocks
				// stopping even when the controller allows stop-all.
				if (m_MDSDevice.GetMDSState() == MDSDevice.MDSState_t.MDSDeviceCalibrating)
					allowed = false;
			}
			else
			{
				// In local mode stopping is offered whenever PrinterStatus reports either kind of
				// busy flag.
				allowed = (m_printerStatus.GetBusyDoingMechPrep() || m_printerStatus.GetBusyDoingPrep());
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetMaintBldAllowed()
		{
			bool allowed
				= m_commandEnables.JetUseBldAllowed
				&& !m_thermalDevices.BuildJet.GetStabilizing()	// During startup when temperature transitions in and out of range this might be quite useful.
				&& !m_thermalDevices.BuildLine.GetStabilizing()
				&& !m_thermalDevices.MaterialTanks.GetStabilizing()
				;

			// In local mode the stabilizing-temperature tests are overwritten too, and only
			// mechanical busyness matters.
			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetMaintSptAllowed()
		{
			bool allowed
				= m_commandEnables.JetUseSptAllowed
				&& !m_thermalDevices.SupportJet.GetStabilizing()	// uses isolated heater
				&& !m_thermalDevices.SupportLine.GetStabilizing()	// uses isolated heater
				&& !m_thermalDevices.MaterialTanks.GetStabilizing()
				;

			if (!m_dictateMode)
			{
				// As with the build jet, local mode overrides the support-side stabilizing checks
				// with the mechanical busy test.
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetRecoverQuickAllowed()
		{
			// This and the jet methods that follow share one shape: dictate mode uses the single
			// controller enable, local mode allows the action whenever GetSystemBusyDoingMechPrep
			// is false, and both modes honour IconsBlockedAtGUI.
			bool allowed
				= m_commandEnables.JetQuickRecoverAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetRecoverFullAllowed()
		{
			bool allowed
				= m_commandEnables.JetFullRecoverAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetSetupAllowed()
		{
			bool allowed = m_commandEnables.JetSetupAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetReplaceAllowed()
		{
			bool allowed = m_commandEnables.JetReplaceAllowed;

			// The calibration veto affects only dictate mode, because in local mode the next block
			// overwrites allowed.
			if (m_MDSDevice.GetMDSState() == MDSDevice.MDSState_t.MDSDeviceCalibrating)
				allowed = false;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}
			allowed = false;	// Jet replacement is disabled.

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetTestSingleAllowed()
		{
			bool allowed = m_commandEnables.JetTestAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetTestMultiAllowed()
		{
			bool allowed = m_commandEnables.JetMultiTestAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetFireAllowed()
		{
			bool allowed = m_commandEnables.JetFireAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetPurgeAllowed()
		{
			bool allowed = m_commandEnables.JetPurgeAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetFirePurgeAllowed()
		{
			bool allowed = m_commandEnables.JetFirePurgeAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetWipeAllowed()
		{
			bool allowed = m_commandEnables.JetWipeAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetCalLowVolumeAllowed()
		{
			bool allowed = m_commandEnables.JetCalLowVolumeAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetCalHighVolumeAllowed()
		{
			bool allowed = m_commandEnables.JetCalHighVolumeAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetCalOffsetAllowed()
		{
			bool allowed = m_commandEnables.JetCalOffsetAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetVerifyOffsetAllowed()
		{
			bool allowed = m_commandEnables.JetVerifyOffsetAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetVerifyChipLowVolAllowed()
		{
			bool allowed = m_commandEnables.JetVerifyChipLowVolAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetVerifyChipHighVolAllowed()
		{
			bool allowed = m_commandEnables.JetVerifyChipHighVolAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetAdjustVoltageAllowed()
		{
			bool allowed = m_commandEnables.JetAdjustVoltageAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemAdjustOffsetAllowed()
		{
			bool allowed = m_commandEnables.JetAdjustOffsetAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetResetVoltageLastCalibratedAllowed()
		{
			bool allowed = m_commandEnables.JetResetVoltageLastCalibratedAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJetResetVoltageFactoryAllowed()
		{
			bool allowed = m_commandEnables.JetResetVoltageFactoryAllowed;

			if (!m_dictateMode)
			{
				allowed = !GetSystemBusyDoingMechPrep();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobClearAllowed()
		{
			bool allowed = m_commandEnables.JobClearAllowed;

			JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
			// In dictate mode a job that failed its integrity check or failed to load can be
			// cleared even when the controller's enable is off.
			if (m_dictateMode)
			{
				allowed =
					allowed
					|| jobState == JobModel.JobModelState_t.JobIntegrityFailed
					|| jobState == JobModel.JobModelState_t.JobModelLoadFailed;
			}
			else
			{
				// In local mode clearing needs Idle and a job that is ready, loaded or failed. A
				// running, paused or absent job cannot be cleared.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					&& (jobState == JobModel.JobModelState_t.JobReady
					|| jobState == JobModel.JobModelState_t.JobModelLoaded
					|| jobState == JobModel.JobModelState_t.JobModelLoadFailed
					|| jobState == JobModel.JobModelState_t.JobIntegrityFailed)
					;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobFinishAllowed()
		{
			bool allowed = m_commandEnables.JobFinishAllowed;

			if (!m_dictateMode)
			{
				// In local mode finishing is offered only for a completed job while the printer is
				// paused.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st
					&& m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobPauseAllowed()
		{
			bool allowed;

			if (m_dictateMode)
				allowed = m_commandEnables.JobPauseAllowed;
			else
				allowed
					= (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st
					|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobWaiting_st)
					&& (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning
					|| m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete);

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobResumeAllowed()
		{
			bool allowed;

			if (m_dictateMode)
			{
				allowed = m_commandEnables.JobResumeAllowed;
			}
			else
			{
				JobModel.JobModelState_t jobState = m_jobModel.GetJobState();
				PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
				// The local resume checklist requires both tanks strictly above LevelOK and no
				// higher than LevelFull, as well as paper and plate readiness for resuming.
				allowed
					= m_cameraDevice.GetCameraReady()
					&& m_cableCollection.GetCablesReady()
					&& !m_thermalDevices.GetAnyThermalFaultActive()
					&& !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
					&& (systemState == PrinterStatus.PrinterState_t.JobPaused_st || systemState == PrinterStatus.PrinterState_t.JobWaiting_st)
					&& (jobState == JobModel.JobModelState_t.JobRunning || jobState == JobModel.JobModelState_t.JobComplete)
					&& m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
					&& m_tankDevices.BuildTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
					&& m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
					&& m_tankDevices.SupportTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
					&& m_paperDevice.GetPaperReadyToResumeJob()
					&& m_plateDevice.GetPlateReadyToResumeJob();
			}

			return allowed && !IconsBlockedAtGUI();
		}

		// This one requires addition looks at required false positive states.
		public bool GetSystemJobStartAllowed()
		{
			bool allowed;

			// In dictate mode the controller's enable must also agree with local tests: not
			// Standby or JobWaiting, jet setup complete for both jets, and no jet calibration in
			// progress.
			if (m_dictateMode)
			{
				PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();

				allowed
					= m_commandEnables.JobStartAllowed
					&& systemState != PrinterStatus.PrinterState_t.Standby_st
					&& systemState != PrinterStatus.PrinterState_t.JobWaiting_st
					&& m_jetDevices.GetJetSetupComplete(JetKind_t.JetBldSpt)
					&& m_jetDevices.GetJetCalState(JetKind_t.JetBld) != JetDevices.JetCalState_t.JCS_Inprogress
					&& m_jetDevices.GetJetCalState(JetKind_t.JetSpt) != JetDevices.JetCalState_t.JCS_Inprogress;
			}
			else
			{
				PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();

				// The local start checklist requires tank levels strictly above LevelOK, which is
				// stricter than the Idle branch of GetSystemReadyButCoverOpen.
				allowed
					= systemState != PrinterStatus.PrinterState_t.Standby_st
					&& systemState != PrinterStatus.PrinterState_t.JobWaiting_st

					&& m_printerStatus.GetCoverClosed()			// cover interlock should not ever be needed
					&& !m_printerStatus.GetCoverOpening()		// cover interlock should not ever be needed

					&& m_cameraDevice.GetCameraReady()
					&& m_cableCollection.GetCablesReady()
					&& !m_jetDevices.GetJetFaulted(JetKind_t.JetBldSpt)
					&& m_jobModel.GetJobState() == JobModel.JobModelState_t.JobReady
					&& m_paperDevice.GetPaperReadyToStartJob()
					&& m_plateDevice.GetPlateReadyToStartJob()
					&& !m_tableDevice.GetTableInMotion()
					&& m_tankDevices.BuildTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
					&& m_tankDevices.BuildTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
					&& m_tankDevices.SupportTank.GetMaterialLevel() > TankDevices.MaterialLevel_t.LevelOK
					&& m_tankDevices.SupportTank.GetMaterialLevel() <= TankDevices.MaterialLevel_t.LevelFull
					&& !m_thermalDevices.GetAnyThermalFaultActive()
					;
			}

			// These final tests apply in both modes. A cover that is opening or failed to open, or
			// a tank whose material entry left the printer disabled, blocks the start even when
			// the enables allow it.
			return allowed
			&& m_printerStatus.GetCoverState() != PrinterStatus.CoverState_t.CoverOpening
			&& m_printerStatus.GetCoverState() != PrinterStatus.CoverState_t.CoverFailedToOpen
			&& (m_tankDevices.BuildTank.materialTrackingRequestType != MaterialEntry_Form.MaterialEntryReason_t.MER_NoValueEnteredPrinterDisabled)
			&& (m_tankDevices.SupportTank.materialTrackingRequestType != MaterialEntry_Form.MaterialEntryReason_t.MER_NoValueEnteredPrinterDisabled)
			&& !IconsBlockedAtGUI()
			;
		}

		public bool GetSystemJobTerminateAllowed()
		{
			bool allowed;

			// In local mode termination is offered only for a running job while the printer is
			// paused.
			if (m_dictateMode)
				allowed = m_commandEnables.JobTerminateAllowed;
			else
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st
					&& m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning;

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemJobFaultActive()
		{
			PrinterStatus.PrinterState_t jobSystemState = m_printerStatus.GetSystemState();
			JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

			// A job fault is an unknown job state, a failed integrity check, or a pause caused by
			// reaching the maximum number of thermal tolerance faults.
			bool fault
				= jobState == JobModel.JobModelState_t.JobUnknown
				|| jobState == JobModel.JobModelState_t.JobIntegrityFailed
				|| m_jobModel.GetJobPausedMaxThermalToleranceFaults()
				;

			return fault;
		}

		public bool GetSystemJobCautionActive()
		{
			PrinterStatus.PrinterState_t jobSystemState = m_printerStatus.GetSystemState();
			JobModel.JobModelState_t jobState = m_jobModel.GetJobState();

			// Idle with any job state other than JobReady counts as a caution, and that includes
			// having no job at all.
			bool caution
				= m_jobModel.GetJobCautionActive()
				|| (jobSystemState == PrinterStatus.PrinterState_t.Idle_st && jobState != JobModel.JobModelState_t.JobReady)
				;

			return caution;
		}

		public bool GetSystemJobInProgress()
		{
			// A running job counts as in progress only while the printer is in some state other
			// than Idle.
			bool inProgress = (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning
								&& GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.Idle_st);

			return inProgress;
		}

		public bool GetRegBackupAllowed()
		{
			bool inProgress = (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning
								&& GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.Idle_st);
			bool allowed = true;

			// Backup is refused while a backup or restore is under way or a job is in progress.
			// This check and the restore check do not consult IconsBlockedAtGUI.
			if (m_regList.regList.status == EZPDatastore.RegListStatus_t.RegListRestoreInProgress
			|| m_regList.regList.status == EZPDatastore.RegListStatus_t.RegListBackupInProgress
			|| inProgress)
			{
				allowed = false;
			}

			return allowed;
		}

		public bool GetRegRestoreAllowed()
		{
			bool inProgress = (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning
								&& GetPrinterStatus().GetSystemState() != PrinterStatus.PrinterState_t.Idle_st);
			bool allowed = true;

			// Uses the same rule as GetRegBackupAllowed, so a backup in progress blocks a restore
			// just as a restore blocks a backup.
			if (m_regList.regList.status == EZPDatastore.RegListStatus_t.RegListRestoreInProgress
			|| m_regList.regList.status == EZPDatastore.RegListStatus_t.RegListBackupInProgress
			|| inProgress)
			{
				allowed = false;
			}

			return allowed;
		}

		public bool GetSystemMDSCalibrationAllowed()
		{
			bool allowed = true;	// not dictate mode

			if (!m_dictateMode)
			{
				// In local mode calibration needs Idle, a closed cover that is not opening, a
				// still table, and compatible build and support jets.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion()
					&& m_jetDevices.BuildJet.GetCompatibility()
					&& m_jetDevices.SupportJet.GetCompatibility()
					;
			}
			else
			{
				// && binds tighter than ||, so the veto applies when the state is neither Idle nor
				// JobPaused, or when any prep, table motion or paper use is active. A calibration
				// already running is exempt, so it keeps its enable.
				if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Idle_st && m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobPaused_st
				|| m_plateDevice.GetPlatePrepActive()
				|| m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
				|| m_tableDevice.GetTableInMotion()
				|| m_paperDevice.GetPaperInUse()
				)
				{
					if (m_MDSDevice.GetMDSState() != MDSDevice.MDSState_t.MDSDeviceCalibrating)
						allowed = false;
				}

				// In dictate mode incompatible jets veto calibration even when a calibration is
				// under way.
				if (!m_jetDevices.BuildJet.GetCompatibility()
				|| !m_jetDevices.SupportJet.GetCompatibility()
				)
				{
					allowed = false;
				}
			}

			allowed = false;	// MDS calibration is disabled.

			return allowed && !IconsBlockedAtGUI();
		}
		///////////////////////////////////////////////

		public bool GetSystemPaperFaultActive()
		{
			PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
			PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
			// Low paper is a fault while Idle, when a job is about to start.
			bool fault = m_paperDevice.GetPaperFaultActive() || (systemState == PrinterStatus.PrinterState_t.Idle_st && paperState == PaperDevice.PaperState_t.PaperDeviceLow);
			return fault;
		}

		public bool GetSystemPaperCautionActive()
		{
			PrinterStatus.PrinterState_t systemState = m_printerStatus.GetSystemState();
			PaperDevice.PaperState_t paperState = m_paperDevice.GetPaperState();
			// Low paper only rates a caution while a job is running, and an unknown paper state
			// always rates one.
			bool caution = paperState == PaperDevice.PaperState_t.PaperDeviceUnknown || (systemState == PrinterStatus.PrinterState_t.JobRunning_st && paperState == PaperDevice.PaperState_t.PaperDeviceLow);
			return caution;
		}

		public bool GetSystemPaperAdvanceAllowed()
		{
			// Paper advance is withheld while the paper mechanism is already in use, whatever the
			// controller enables.
			return m_commandEnables.PaperAdvanceAllowed && !m_paperDevice.GetPaperInUse() && !IconsBlockedAtGUI();
		}

		public bool GetSystemPaperSolenoidAllowed()
		{
			return m_commandEnables.PaperSolenoidAllowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemPaperTestAllowed()
		{
			// A paper test also needs the function-test enable and the build-jet maintenance
			// permission, so every condition of GetSystemJetMaintBldAllowed applies here as well.
			return m_commandEnables.PaperAdvanceAllowed && !m_paperDevice.GetPaperInUse() && GetSystemFunctionTestAllowed() && GetSystemJetMaintBldAllowed() && !IconsBlockedAtGUI();
		}

		public bool GetSystemPlateTrimAllowed()
		{
			bool allowed = m_commandEnables.CutterTrimCutAllowed;

			if (!m_dictateMode)
			{
				// In local mode a trim cut needs Idle, a closed cover that is not opening, and a
				// still table. In dictate mode the controller's enable counts only while Idle.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();
			}
			else
			{
				if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Idle_st)
					allowed = false;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemPlateSurfaceCutAllowed()
		{
			bool allowed = m_commandEnables.CutterSurfaceCutAllowed;

			if (!m_dictateMode)
			{
				// The surface cut follows the same rules as the trim cut, but uses its own
				// controller enable.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();
			}
			else
			{
				if (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.Idle_st)
					allowed = false;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemPlateCrossUsageConfirmRequest()
		{
			bool allowed;

			// In local mode the confirmation request is always reported as pending. Neither mode
			// applies IconsBlockedAtGUI.
			if (m_dictateMode)
				allowed = m_commandEnables.PlateCrossUsageConfirmRequest;
			else
				allowed = true;

			return allowed;
		}

		public void SetSystemPlateCrossUsageConfirmRequest(bool state)
		{
			// Writes straight into the shared CommandEnables object. In dictate mode this changes
			// what GetSystemPlateCrossUsageConfirmRequest returns.
			m_commandEnables.PlateCrossUsageConfirmRequest = state;
		}

		public bool GetSystemTableMoveUpAllowed()
		{
			bool allowed;

			// In dictate mode the enable counts only in Diagnostic, Idle or Standby. In local mode
			// the table moves when no job is running, the cover is closed and not opening, and the
			// table is still.
			if (m_dictateMode)
				allowed
					= m_commandEnables.TableMoveUpAllowed
					&& (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Diagnostic_st
						|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
						|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st);
			else
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemTableMoveDownAllowed()
		{
			bool allowed = true;

			// Applies exactly the same tests as GetSystemTableMoveUpAllowed in both modes.
			if (m_dictateMode)
				allowed
					= m_commandEnables.TableMoveUpAllowed
					&& (m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Diagnostic_st
						|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
						|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Standby_st);		// needs to be disabled in the reference state
			else
				allowed
					= m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobRunning_st
					&& m_printerStatus.GetCoverClosed()
					&& !m_printerStatus.GetCoverOpening()
					&& !m_tableDevice.GetTableInMotion();

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemAddBuildMaterialAllowed()
		{
			// The non-short-circuit & evaluates both sides. Tank temperature readiness is read
			// from the shared MaterialTanks device when one heater serves all tanks, and from the
			// build tank's own device otherwise.
			bool allowed = m_commandEnables.TankAddBldAllowed & (m_thermalDevices.IsSingleHeaterForAllTanks ? m_thermalDevices.MaterialTanks.GetTempReady() : m_thermalDevices.BuildTank.GetTempReady());

			if (!m_dictateMode)
			{
				// In local mode the temperature and enable tests are replaced: material can be
				// added only in Idle or JobPaused.
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemAddSupportMaterialAllowed()
		{
			bool allowed = m_commandEnables.TankAddSptAllowed & (m_thermalDevices.IsSingleHeaterForAllTanks ? m_thermalDevices.MaterialTanks.GetTempReady() : m_thermalDevices.SupportTank.GetTempReady());

			if (!m_dictateMode)
			{
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCalBuildTankAllowed()
		{
			// In dictate mode tank calibration is allowed exactly when adding build material is
			// allowed. In local mode the same Idle or JobPaused rule applies.
			bool allowed = GetSystemAddBuildMaterialAllowed();

			if (!m_dictateMode)
			{
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetSystemCalSupportTankAllowed()
		{
			bool allowed = GetSystemAddSupportMaterialAllowed();

			if (!m_dictateMode)
			{
				allowed
					= m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.Idle_st
					|| m_printerStatus.GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st;
			}

			return allowed && !IconsBlockedAtGUI();
		}

		public bool GetThermalSetPtChangeAllowed()
		{
			// Set points are frozen while a job waits to start or a calibration runs. This rule is
			// the same in both modes.
			bool allowed = (m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.JobWaiting_st && m_printerStatus.GetSystemState() != PrinterStatus.PrinterState_t.CalRunning_st);

			return allowed && !IconsBlockedAtGUI();
		}

		public bool IsActionInProgress()
		{
			// The | operators evaluate every term, and == binds tighter than |, so each job-state
			// comparison is a separate term. Because GetSystemCarriageHomeAllowed ands in
			// IconsBlockedAtGUI, a remote lockout or a lost controller link also makes this method
			// report an action in progress.
			bool inProgress
				= m_tableDevice.GetTableInMotion()
				| m_cameraDevice.GetCameraInUse()
				| m_jetDevices.GetJetPrepActive(JetKind_t.JetBldSpt)
				| m_paperDevice.GetPaperInUse()
				| m_cutterVacuumDevices.GetCutterInUse()
				| m_jobModel.GetJobState() == JobModel.JobModelState_t.JobModelLoading
				| m_jobModel.GetJobState() == JobModel.JobModelState_t.JobModelChecking
				| !GetSystemCarriageHomeAllowed()
				;

			return inProgress;
		}
		///////////////////////////////////////////////
		// Pieces of these are just in the command classes in RemoteIO.cs.
		public void CmdStopAllAction()
		{
			if (m_simulationMode)
			{
				return;
			}

			// In simulation nothing is aborted. Otherwise one abort request goes out with the
			// all-activity sub-type.
			m_RemoteIO.Send(new CmdAbortRequest((byte)EZPDatastore.CommandIdSubType.AbortAllActivity));
		}

		public void CmdCoverOpen()
		{
			// Only the simulation path does anything here: it records a pending open request.
			// Outside simulation no command is sent.
			if (m_simulationMode)
			{
				RequestCoverOpen_sim();
				return;
			}
		}

		public void CmdCoolingFanToggle()
		{
			if (m_simulationMode)
			{
				return;
			}

			// A toggle, not a set: the value is always 0, so the fan's resulting state depends on
			// its current one.
			m_RemoteIO.Send(new CmdCoolingFanRequest((byte)EZPDatastore.CommandIdSubType.CoolingFanPowerToggle, 0));
		}

		public void CmdSystemStandby()
		{
			// The simulated standby is entered first and then the job is cleared. Clearing also
			// drops the simulated USB flags.
			if (m_simulationMode)
			{
				ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Standby_st);
				CmdJobClear();
				return;
			}

			m_RemoteIO.Send(new CmdEnterStandby());
		}

		public void CmdSystemWake()
		{
			// A simulated wake goes through ChangeSystemStates_sim. With the cover closed this
			// also repositions the table for Idle.
			if (m_simulationMode)
			{
				ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
				return;
			}

			m_RemoteIO.Send(new CmdWakeSystem());
		}


		public void CmdGUILockoutToggle()
		{
			// Only the simulated lockout toggles here. Outside simulation mode no command is sent.
			if (m_simulationMode)
			{
				m_printerStatus.SetGUILockoutStateToggle_sim();
				return;
			}
		}

		// Call this one with mode = 1 if you can't just set the state variable.
		public void CmdOneTouchLogRetrieval(byte mode)
		{
			if (m_simulationMode)
				return;

			// && binds tighter than ||. Mode 0 is sent only while retrieval is not CopyAllIdle,
			// and mode 1 only while it is. Any other mode value sends nothing, and the mode is
			// passed as both command arguments.
			if (mode == 0 && m_printerStatus.GetOneTouchLogRetrievalState() != PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle
			|| (mode == 1 && m_printerStatus.GetOneTouchLogRetrievalState() == PrinterStatus.OneTouchLogRetrieval_t.CopyAllIdle))
				m_RemoteIO.Send(new CmdOneTouchLogRetrieval(mode, mode));
		}

		public void CmdCameraPower(bool powerOn)
		{
			if (m_simulationMode)
				return;

			// Power is encoded as 1 for on and 0 for off.
			m_RemoteIO.Send(new CmdCamera((byte)EZPDatastore.CommandIdSubType.CameraPower, (short)(powerOn ? 1 : 0)));
		}

		public void CmdCameraLighting(CameraDevice.LightKinds_t whichLight, CameraDevice.LightState_t state)
		{
			if (m_simulationMode)
				return;

			EZPDatastore.CommandIdSubType subtype;

			// Any light kind other than side or chamber, including unknown values, is sent as the
			// full-lights sub-type.
			switch (whichLight)
			{
				case CameraDevice.LightKinds_t.LightsSide:
					subtype = EZPDatastore.CommandIdSubType.CameraLightSide;		// side lights
					break;
				case CameraDevice.LightKinds_t.LightsChamber:
					subtype = EZPDatastore.CommandIdSubType.CameraLightChamber;		// chamber lights
					break;
				case CameraDevice.LightKinds_t.LightsFull:
				default:
					subtype = EZPDatastore.CommandIdSubType.CameraLightFull;		// full lights
					break;
			}

			m_RemoteIO.Send(new CmdCamera((byte)subtype, (short)state));
		}

		public void CmdFreeFloat()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdCarriage((byte)EZPDatastore.CommandIdSubType.CarriageFreeFloat, 0));
		}

		public void CmdCarriagePark()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdCarriage((byte)EZPDatastore.CommandIdSubType.CarriagePark, 0));
		}

		public void CmdCarriageHome()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdCarriage((byte)EZPDatastore.CommandIdSubType.CarriageHomeOp, 0));
		}

		public void CmdCarriageMoveFromJetStation()
		{
			if (m_simulationMode)
				return;

			// Sends the same free-float sub-type as CmdFreeFloat.
			m_RemoteIO.Send(new CmdCarriage((byte)EZPDatastore.CommandIdSubType.CarriageFreeFloat, 0));
		}

		public void CmdCutterPickUpTest()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdCutterRequest((byte)EZPDatastore.CommandIdSubType.CutterPickupTest, 0));
		}

		public void CmdCutterPowerToggle()
		{
			if (m_simulationMode)
				return;

			// Like the fan command, this is a toggle with a zero value, so the cutter's resulting
			// power state depends on its current one.
			m_RemoteIO.Send(new CmdCutterRequest((byte)EZPDatastore.CommandIdSubType.CutterPowerToggle, 0));	// QCMD_CutterRequest, CMDID_SUBTYPE.CutterToggle, powers up the cutter
		}

		public void CmdVacuumPowerToggle()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdVacuumRequest((byte)EZPDatastore.CommandIdSubType.VacuumPowerToggle, 0));	// QCMD_VacuumRequest, CMDID_SUBTYPE.VacuumToggle, powers up the vacuum
		}

		public void CmdFoamCut()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdFoamCut());
		}

		public void CmdJetStop()
		{
			if (m_simulationMode)
			{
				// In simulation both jets are handed the JetOK state through
				// SimulateJetAction_sim.
				JetKind_t j = JetKind_t.JetBldSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetOK, 1);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetStop, 0));	// CMDID_SUBTYPE.JETBLDSPT_STOP
		}

		public void CmdJetAdjustVoltageDifferential(JetVolume_t whichJetVol, int amount_v)
		{
			// The simulation branch takes no action for any volume kind.
			if (m_simulationMode)
				switch (whichJetVol)
				{
					case JetVolume_t.JetVolHighBld:
						break;
					case JetVolume_t.JetVolLowBld:
						break;
					case JetVolume_t.JetVolHighSpt:
						break;
					case JetVolume_t.JetVolLowSpt:
						break;
					case JetVolume_t.JetVolUnknown:
					default:
						break;
				}
			else
				switch (whichJetVol)
				{
					// Each known volume maps to its own sub-type, and amount_v is narrowed to
					// short. JetVolUnknown, and any value not listed, sends nothing.
					case JetVolume_t.JetVolHighBld:
						m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltDiffHighVolBld, (short)amount_v));	// CMDID_SUBTYPE.JETBLD_VOLTHI_CHNG
						break;
					case JetVolume_t.JetVolHighSpt:
						m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltDiffHighVolSpt, (short)amount_v));	// CMDID_SUBTYPE.JETSPT_VOLTHI_CHNG
						break;
					case JetVolume_t.JetVolLowBld:
						m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltDiffLowVolBld, (short)amount_v));	// CMDID_SUBTYPE.JETBLD_VOLLO_CHNG
						break;
					case JetVolume_t.JetVolLowSpt:
						m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltDiffLowVolSpt, (short)amount_v));	// CMDID_SUBTYPE.JETSPT_VOLLO_CHNG
						break;
				}
		}

		public void CmdJetSetLastCalVoltages(JetKind_t whichJet)
		{
			// There is no simulation-mode branch here, so the command goes to RemoteIO in either
			// mode. Jet kinds other than JetBld and JetSpt send nothing.
			switch (whichJet)
			{
				case JetKind_t.JetBld:
					m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltageLastCalibratedBld, 0));	// CMDID_SUBTYPE.RSTCALVOLTAGESBLD
					break;
				case JetKind_t.JetSpt:
					m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltageLastCalibratedSpt, 0));	// CMDID_SUBTYPE.RSTCALVOLTAGESSPT
					break;
			}
		}

		public void CmdJetSetFactoryVoltages(JetKind_t whichJet)
		{
			// As with CmdJetSetLastCalVoltages, there is no simulation check, and only the two
			// single-jet kinds send a command.
			switch (whichJet)
			{
				case JetKind_t.JetBld:
					m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltageFactoryBld, 0));	// CMDID_SUBTYPE.RSTFACTFACTVOLTAGESBLD
					break;
				case JetKind_t.JetSpt:
					m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVoltageFactorySpt, 0));	// CMDID_SUBTYPE.RSTFACTVOLTAGESSPT
					break;
			}
		}

		public void CmdJetAdjustOffset(JetKind_t whichJet, JetDevices.JetAxis_t whichAxis, float amount_mil)
		{
			if (m_simulationMode)
				switch (whichJet)
				{
					case JetKind_t.JetBld:
						break;
					case JetKind_t.JetSpt:
						break;
				}
			else
				switch (whichJet)
				{
					case JetKind_t.JetBld:
						switch (whichAxis)
						{
							case JetDevices.JetAxis_t.Xaxis:
								m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetOffsetAdjustXaxisBld, (short)amount_mil));	// CMDID_SUBTYPE.JETBLD_OFFSET_NE
								break;
							case JetDevices.JetAxis_t.Yaxis:
								m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetOffsetAdjustYaxisBld, (short)amount_mil));	// CMDID_SUBTYPE.JETBLD_OFFSET_NN
								break;
						}
						break;
					case JetKind_t.JetSpt:
						switch (whichAxis)
						{
							case JetDevices.JetAxis_t.Xaxis:
								m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetOffsetAdjustXaxisSpt, (short)amount_mil));	// CMDID_SUBTYPE.JETSPT_OFFSET_NE
								break;
							case JetDevices.JetAxis_t.Yaxis:
								m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetOffsetAdjustYaxisSpt, (short)amount_mil));	// CMDID_SUBTYPE.JETSPT_OFFSET_NN
								break;
						}
						break;
				}
		}

		/// <summary>
		/// The build-jet commands that follow share one shape. In simulation they pass a target
		/// JetState_t and a count to SimulateJetAction_sim for the build jet. Otherwise they send
		/// CmdPrinthead with the matching sub-type and a zero value.
		/// </summary>
		public void CmdJetFireBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFire, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetFireBld, 0));
		}

		public void CmdJetFirePurgeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFirePurge, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetPurgeFireBld, 0));
		}

		public void CmdJetPurgeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetPurge, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetPurgeBld, 0));
		}

		public void CmdJetWipeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetWipe, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetWipeBld, 0));
		}

		public void CmdJetTestBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetTest, 5);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetTestBld, 0));
		}

		public void CmdJetMultiTestBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetTest, 15);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetTestMultiBld, 0));
		}

		public void CmdJetQuickRecoverBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetQuickRecovery, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetQuickRecoverBld, 0));
		}

		public void CmdJetFullRecoverBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFullRecovery, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetFullRecoverBld, 0));
		}

		public void CmdJetSetupBuild()
		{
			// Jet setup has no simulated effect; the command is sent only outside simulation.
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetSetupBld, 0));	// CMDID_SUBTYPE.SETUPBLD_TANK
		}

		public void CmdJetReplaceBuild(bool start)
		{
			if (m_simulationMode)
			{
				// The simulated start opens the cover at once by queuing the request and executing
				// it. If the table is moving, the request stays pending. With start false the
				// simulation does nothing.
				if (start)
				{
					CmdCoverOpen();
					ExecuteCoverRequest_sim();

					JetKind_t j = JetKind_t.JetBld;
					m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetUserReplace, 15);
				}
				return;
			}

			// The start flag chooses between the replace sub-type and the replace-complete
			// sub-type.
			m_RemoteIO.Send(new CmdPrinthead(start ? (byte)EZPDatastore.CommandIdSubType.JetReplaceBld : (byte)EZPDatastore.CommandIdSubType.JetReplaceCompleteBld, 0));
		}

		public void CmdJetCalibrateBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				// The simulated calibration uses the same JetCalLowVol state and count as
				// CmdJetCalibrateLowVolumeBuild.
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalLowVol, 12);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateBld, 0));
		}

		public void CmdJetCalibrateLowVolumeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalLowVol, 12);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateLowVolumeBld, 0));	// CMDID_SUBTYPE.JETBLD_DELTAV_LO_CALIBRATE
		}

		public void CmdJetCalibrateHighVolumeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalHighVol, 12);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateHighVolumeBld, 0));	// CMDID_SUBTYPE.JETBLD_VOLTAGE_HI_CALIBRATE
		}

		public void CmdJetCalibrateOffsetBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalOffset, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateOffsetBld, 0));
		}

		public void CmdJetVerifyE5Build()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualE5, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyE5Bld, 0));	// CMDID_SUBTYPE.VERIFYBUILDVOLUE5
		}

		public void CmdJetVerifyLowVolumeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualChipLow, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyLowVolBld, 0));	// CMDID_SUBTYPE.VERIFYBUILDLOWASYMMSTD
		}

		public void CmdJetVerifyHighVolumeBuild()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetBld;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualChipHigh, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyHighVolBld, 0));	// CMDID_SUBTYPE.VERIFYBUILDHIASYMMSTD
		}

		/// <summary>
		/// The support-jet commands mirror the build-jet ones, applying their simulated states to
		/// JetSpt and sending the support sub-types.
		/// </summary>
		public void CmdJetFireSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFire, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetFireSpt, 0));
		}

		public void CmdJetFirePurgeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFirePurge, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetPurgeFireSpt, 0));
		}

		public void CmdJetPurgeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetPurge, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetPurgeSpt, 0));
		}

		public void CmdJetWipeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetWipe, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetWipeSpt, 0));
		}

		public void CmdJetTestSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetTest, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetTestSpt, 0));
		}

		public void CmdJetMultiTestSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetTest, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetTestMultiSpt, 0));
		}

		public void CmdJetQuickRecoverSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetQuickRecovery, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetQuickRecoverSpt, 0));
		}

		public void CmdJetFullRecoverSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetFullRecovery, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetFullRecoverSpt, 0));
		}

		public void CmdJetSetupSupport()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetSetupSpt, 0));	// CMDID_SUBTYPE.SETUPSPT_TANK
		}

		public void CmdJetReplaceSupport(bool start)
		{
			// Mirrors CmdJetReplaceBuild for the support jet: the cover opens first, then the
			// replacement is simulated.
			if (m_simulationMode)
			{
				if (start)
				{
					CmdCoverOpen();
					ExecuteCoverRequest_sim();

					JetKind_t j = JetKind_t.JetSpt;
					m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetUserReplace, 15);
				}
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead(start ? (byte)EZPDatastore.CommandIdSubType.JetReplaceSpt : (byte)EZPDatastore.CommandIdSubType.JetReplaceCompleteSpt, 0));
		}

		public void CmdJetCalibrateSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalLowVol, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateSpt, 0));
		}

		public void CmdJetCalibrateLowVolumeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalLowVol, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateLowVolumeSpt, 0));	// CMDID_SUBTYPE.JETSPT_DELTAV_LO_CALIBRATE
		}

		public void CmdJetCalibrateHighVolumeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalHighVol, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateHighVolumeSpt, 0));	// CMDID_SUBTYPE.JETSPT_VOLTAGE_HI_CALIBRATE
		}

		public void CmdJetCalibrateOffsetSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalOffset, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetCalibrateOffsetSpt, 0));
		}

		public void CmdJetVerifyE5Support()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualE5, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyE5Spt, 0));	// CMDID_SUBTYPE.VERIFYSUPPORTVOLUE5
		}

		public void CmdJetVerifyLowVolumeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualChipLow, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyLowVolSpt, 0));	// CMDID_SUBTYPE.VERIFYSUPPORTLOWASYMMSTD
		}

		public void CmdJetVerifyHighVolumeSupport()
		{
			if (m_simulationMode)
			{
				JetKind_t j = JetKind_t.JetSpt;
				m_jetDevices.SimulateJetAction_sim(j, JetDevices.JetState_t.JetCalManualChipHigh, 10);
				return;
			}

			m_RemoteIO.Send(new CmdPrinthead((byte)EZPDatastore.CommandIdSubType.JetVerifyHighVolSpt, 0));	// CMDID_SUBTYPE.VERIFYSUPPORTHIASYMMSTD
		}

		public void CmdJobClear()
		{
			if (m_simulationMode)
			{
				// Clearing when no job is loaded does nothing, so the status text and USB flags
				// stay as they are. A real clear also resets both simulated USB flags, so the next
				// job needs a fresh simulated insertion.
				if (m_jobModel.GetJobState() != JobModel.JobModelState_t.JobNone)
				{
					ChangeJobState_sim(JobModel.JobModelState_t.JobNone);
					m_USBdriveInserted_sim = false;
					m_USBdriveActive_sim = false;
					SetPrinterStatusText_sim("Job cleared.");
				}
				return;
			}

			m_RemoteIO.Send(new CmdClearJob());
		}

		public void CmdJobFinish()
		{
			if (m_simulationMode)
			{
				// A simulated finish needs a running or complete job and a plate in use. It marks
				// the plate finished and clears the job, and with the cover closed it homes the
				// table and queues a cover open. The switch to Idle comes last, and
				// ChangeSystemStates_sim defers it if the table reports motion.
				if ((m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning || m_jobModel.GetJobState() == JobModel.JobModelState_t.JobComplete)
				&& m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateInUse)
				{
					m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateJobFinished);
					CmdJobClear();

					if (m_printerStatus.GetCoverClosed())
					{
						MoveTableHome_sim();
						CmdCoverOpen();
					}
					ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
				}
				return;
			}

			m_RemoteIO.Send(new CmdFinishJob());
		}

		public void CmdJobPause()
		{
			if (m_simulationMode)
			{
				// A simulated pause applies only from the JobRunning or JobWaiting states.
				if (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobRunning_st || GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobWaiting_st)
					ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobPaused_st);
				return;
			}

			m_RemoteIO.Send(new CmdPauseJob());
		}

		public void CmdJobResume()
		{
			if (m_simulationMode)
			{
				// Only a paused simulated printer resumes, and it returns to JobRunning_st.
				if (GetPrinterStatus().GetSystemState() == PrinterStatus.PrinterState_t.JobPaused_st)
					ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
				return;
			}

			m_RemoteIO.Send(new CmdResumeJob());
		}

		public void CmdJobStart(bool skipCal)
		{
			if (m_simulationMode)
			{
				// The table move is started before the system state changes, so a start made while
				// the table moves defers JobRunning_st until the move ends. The job state switches
				// to running immediately.
				MoveTableTopOfFoam_sim();
				ChangeSystemStates_sim(PrinterStatus.PrinterState_t.JobRunning_st);
				ChangeJobState_sim(JobModel.JobModelState_t.JobRunning);
				return;
			}

			byte preHeatSequence;

			// No preheat sequence is requested, and skipCal is sent as 1 when true and 0 when
			// false.
			preHeatSequence = 0;
			m_RemoteIO.Send(new CmdStartJob(preHeatSequence, (byte)((skipCal == true) ? 1 : 0)));
		}

		public void CmdJobTerminate()
		{
			if (m_simulationMode)
			{
				// A simulated terminate applies only to a running job. It goes to Idle first, then
				// clears the job, homes the table and queues a cover open.
				if (m_jobModel.GetJobState() == JobModel.JobModelState_t.JobRunning)
				{
					ChangeSystemStates_sim(PrinterStatus.PrinterState_t.Idle_st);
					CmdJobClear();
					MoveTableHome_sim();
					CmdCoverOpen();
				}
				return;
			}

			m_RemoteIO.Send(new CmdTerminateJob());
		}

		// Cut the part using the only cut height scale available, this sets the baseline up one level from the top or current table height.
		public void CmdJobCutBackToHeight(uint cutToHeight)
		{
			if (m_simulationMode)
				return;

			// The uint height is cast to short without a range check, so values above 32767 wrap:
			// 40000 is sent as -25536. The same narrowing applies to the other cutback commands.
			m_RemoteIO.Send(new CmdModelCutback((byte)EZPDatastore.CommandIdSubType.ModelCutBackToHeight, (short)cutToHeight));	// JOB_MDL_CUTB_TO_HEIGHT
		}

		// Cut the part using a scale you choose, this sets the baseline up one level from the top or current table height.
		public void CmdJobCutBackByHeight(uint cutByHeight)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdModelCutback((byte)EZPDatastore.CommandIdSubType.ModelCutBackByHeight, (short)cutByHeight));	// JOB_MDL_CUTB_BY_HEIGHT
		}

		// Cut the part using a scale based on a static layer plane in the part.
		public void CmdJobCutBackToLayer(uint cutToLayer)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdModelCutback((byte)EZPDatastore.CommandIdSubType.ModelCutBackToLayerNo, (short)cutToLayer));	// JOB_MDL_CUTB_TO_LAYER
		}

		public void CmdJobCutBackByLayers(uint layersToCut)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdModelCutback((byte)EZPDatastore.CommandIdSubType.ModelCutBackByNoOfLayers, (short)layersToCut));	// JOB_MDL_CUTB_BY_LAYERS
		}

		public void CmdJobCutBackAbort()
		{
			if (m_simulationMode)
			{
			}
		}

		/// <summary>
		/// The sequence is advanced before the 30-tick timer is armed, so the first step happens at
		/// once and the next comes when SimulateMDScalibration counts down. Kinds not listed leave
		/// the active jet unchanged.
		/// </summary>
		public void CmdMDScalStart(EZPDatastore.CommandIdSubType startMDScalKind)
		{
			if (m_simulationMode)
			{
				SetMDSSequenceStepNext_sim();
				m_MDScalTime_Sec_sim = 30;

				switch (startMDScalKind)
				{
					case EZPDatastore.CommandIdSubType.MDScalAll:	// start MDS Calibrate Build Jet.
					case EZPDatastore.CommandIdSubType.MDScalBuild:		// start MDS Calibrate Build Jet.
					case EZPDatastore.CommandIdSubType.MDScalBuildLowVol:		// start MDS Calibrate Build Jet.
					case EZPDatastore.CommandIdSubType.MDScalBuildHighVol:		// start MDS Calibrate Build Jet.
						m_MDSDevice.SetActiveJet_sim(JetKind_t.JetBld);
						break;
					case EZPDatastore.CommandIdSubType.MDScalSupport:	//start MDS Calibrate Support Jet.
					case EZPDatastore.CommandIdSubType.MDScalSupportLowVol:
					case EZPDatastore.CommandIdSubType.MDScalSupportHighVol:
						m_MDSDevice.SetActiveJet_sim(JetKind_t.JetSpt);
						break;
					default:
						break;
				}

				return;
			}

			m_RemoteIO.Send(new CmdMDSCalRequest((byte)startMDScalKind, 0));
		}

		public void CmdMDScalProceed(MDSDevice.MDScalSequence_t step, int value)
		{
			if (m_simulationMode)
			{
				// The simulation ignores both step and value, and just advances one step and
				// rearms the timer.
				SetMDSSequenceStepNext_sim();
				m_MDScalTime_Sec_sim = 30;
				return;
			}

			EZPDatastore.CommandIdSubType subtype;
			// Only the two user-wait steps map to their own sub-types. Every other step, including
			// DoingBigChip, sends MDSStop with the given value.
			switch (step)
			{
				case MDSDevice.MDScalSequence_t.WaitingUserChipWeightSetup:
					subtype = EZPDatastore.CommandIdSubType.MDScalStartBigChip;	// Ready to take a medium weight chip.
					break;
				case MDSDevice.MDScalSequence_t.WaitingUserChipWeightEntry:
					subtype = EZPDatastore.CommandIdSubType.MDScalChipWeightEntered;	// Enter medium weight.
					break;

				case MDSDevice.MDScalSequence_t.DoingBigChip:		// Immediate oscillation during a cal at Low Voltage is OK when the chip is big.
				default:
					subtype = EZPDatastore.CommandIdSubType.MDSStop;	// PaperAdvanceBlocking -> NextChip...
					break;
			}

			m_RemoteIO.Send(new CmdMDSCalRequest((byte)subtype, (short)value));
		}

		public void CmdMDSchipWeightEntered(int chipWeight_mg)
		{
			if (m_simulationMode)
				return;

			// The weight in milligrams is narrowed to short before sending.
			m_RemoteIO.Send(new CmdModelCutback(8, (short)chipWeight_mg));
		}

		public void CmdMDSStop()
		{
			if (m_simulationMode)
			{
				// A simulated stop rewinds the sequence to CalInit and zeroes the timer.
				SetMDSSequenceStepStop_sim();
				return;
			}

			m_RemoteIO.Send(new CmdMDSCalRequest((byte)EZPDatastore.CommandIdSubType.MDSStop, 0));
		}

		public void CmdMDSSCalTerminate()
		{
			if (m_simulationMode)
			{
				SetMDSSequenceStepTerminate_sim();
				return;
			}

			m_RemoteIO.Send(new CmdMDSCalRequest((byte)EZPDatastore.CommandIdSubType.MDSCalTerminate, 0));
		}

		public void CmdPaperAutoFeed()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPaperRequest((byte)EZPDatastore.CommandIdSubType.PaperAutoFeed, 0));
		}

		public void CmdPaperAdvance(int moveAmount_mils)
		{
			if (m_simulationMode)
				return;

			// The distance is narrowed to short, so moves beyond the short range wrap.
			m_RemoteIO.Send(new CmdPaperRequest((byte)EZPDatastore.CommandIdSubType.PaperAdvanceDistance, (short)moveAmount_mils));
		}

		public void CmdPaperTest()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPaperRequest((byte)EZPDatastore.CommandIdSubType.PaperTest, 0));
		}

		public void CmdPaperWipeSolenoidActivate()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPaperRequest((byte)EZPDatastore.CommandIdSubType.PaperWipeSolenoid, 0));
		}

		public void CmdPaperStop()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPaperRequest((byte)EZPDatastore.CommandIdSubType.PaperStop, 0));
		}

		public void CmdPlateCrossUsageConfirmed(bool confirmed)
		{
			if (m_simulationMode)
			{
				// Confirmation only changes a plate in PlateUnrecognized. A confirmed plate
				// becomes PlateClean, and a refused one becomes PlateRejected.
				if (m_plateDevice.GetPlateState() == PlateDevice.PlateState_t.PlateUnrecognized)
					m_plateDevice.SetPlateState_sim((confirmed) ? PlateDevice.PlateState_t.PlateClean : PlateDevice.PlateState_t.PlateRejected);
				return;
			}

			// The confirmation goes to the controller as given. Here the local plate state changes
			// only when status comes back.
			m_RemoteIO.Send(new CmdCrossPlateUsageConfirmed(confirmed));
		}

		public void CmdPlateTrimCut(uint milsToTrim)
		{
			if (m_simulationMode)
			{
				// The simulation marks the plate as trimming whatever milsToTrim is, and nothing
				// here moves it out of that state.
				m_plateDevice.SetPlateState_sim(PlateDevice.PlateState_t.PlateTrimming);
				return;
			}

			m_RemoteIO.Send(new CmdTrimCut(milsToTrim));
		}

		public void CmdPlateBarcodeRescan()
		{
			if (m_simulationMode)
				return;

			// A rescan request for the plate barcode carries a zero value.
			m_RemoteIO.Send(new CmdManualBarcode(EZPDatastore.BarcodeType.BT_Plate, EZPDatastore.BarcodeStatusType.BST_Rescan, 0));
		}

		public void CmdThermalSetPoint(ThermalKind_t thermalKind, int value_degC)
		{
			// In simulation the set point field is written directly and then the thermal data is
			// marked dirty so screens refresh. The BuildTank and SupportTank kinds have no
			// simulation case, so for them only the dirty flag changes.
			if (m_simulationMode)
			{
				switch (thermalKind)
				{
					case ThermalKind_t.BuildJet:
						m_thermalDevices.BuildJet.m_setPt_degC = value_degC;
						break;
					case ThermalKind_t.BuildLine:
						m_thermalDevices.BuildLine.m_setPt_degC = value_degC;
						break;
					case ThermalKind_t.SupportJet:
						m_thermalDevices.SupportJet.m_setPt_degC = value_degC;
						break;
					case ThermalKind_t.SupportLine:
						m_thermalDevices.SupportLine.m_setPt_degC = value_degC;
						break;
					case ThermalKind_t.Tanks:
						m_thermalDevices.MaterialTanks.m_setPt_degC = value_degC;
						break;
					case ThermalKind_t.Chamber:
						m_thermalDevices.Chamber.m_setPt_degC = value_degC;
						break;
				}
				m_thermalDevices.ForceDirtyData();
				return;
			}

			EZPDatastore.CommandIdSubType subtype;

			// Unrecognised kinds fall through to default, which shares the Chamber case, so they
			// are sent as a chamber set point.
			switch (thermalKind)
			{
				case ThermalKind_t.BuildJet:
					subtype = EZPDatastore.CommandIdSubType.BuildJetSetPt;
					break;
				case ThermalKind_t.BuildLine:
					subtype = EZPDatastore.CommandIdSubType.BuildLineSetPt;
					break;
				case ThermalKind_t.SupportJet:
					subtype = EZPDatastore.CommandIdSubType.SupportJetSetPt;
					break;
				case ThermalKind_t.SupportLine:
					subtype = EZPDatastore.CommandIdSubType.SupportLineSetPt;
					break;
				case ThermalKind_t.Tanks:
					subtype = EZPDatastore.CommandIdSubType.TanksSetPt;
					break;
				case ThermalKind_t.BuildTank:
					subtype = EZPDatastore.CommandIdSubType.BuildTankSetPt;
					break;
				case ThermalKind_t.SupportTank:
					subtype = EZPDatastore.CommandIdSubType.SupportTankSetPt;
					break;
				default:
				case ThermalKind_t.Chamber:
					subtype = EZPDatastore.CommandIdSubType.ChamberSetPt;
					break;
			}

			m_RemoteIO.Send(new CmdThermalSetPoint((byte)subtype, (short)value_degC));
		}

		public void CmdThermalOffset(ThermalKind_t thermalKind, int value_degC)
		{
			if (m_simulationMode)
			{
				// In simulation the offset is computed as the device's current reading minus the
				// entered value, and the reading then becomes the entered value. For example, a
				// reading of 125 with 120 entered gives an offset of 5 and a reading of 120.
				switch (thermalKind)
				{
					case ThermalKind_t.BuildJet:
						m_thermalDevices.BuildJet.m_calOffset_degC = m_thermalDevices.BuildJet.GetReading_degC() - value_degC;
						m_thermalDevices.BuildJet.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.BuildLine:
						m_thermalDevices.BuildLine.m_calOffset_degC = m_thermalDevices.BuildLine.GetReading_degC() - value_degC;
						m_thermalDevices.BuildLine.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.SupportJet:
						m_thermalDevices.SupportJet.m_calOffset_degC = m_thermalDevices.SupportJet.GetReading_degC() - value_degC;
						m_thermalDevices.SupportJet.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.SupportLine:
						m_thermalDevices.SupportLine.m_calOffset_degC = m_thermalDevices.SupportLine.GetReading_degC() - value_degC;
						m_thermalDevices.SupportLine.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.Tanks:
						m_thermalDevices.MaterialTanks.m_calOffset_degC = m_thermalDevices.MaterialTanks.GetReading_degC() - value_degC;
						m_thermalDevices.MaterialTanks.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.BuildTank:
						m_thermalDevices.MaterialTanks.m_calOffset_degC = m_thermalDevices.BuildTank.GetReading_degC() - value_degC;
						m_thermalDevices.BuildTank.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.SupportTank:
						m_thermalDevices.MaterialTanks.m_calOffset_degC = m_thermalDevices.SupportTank.GetReading_degC() - value_degC;
						m_thermalDevices.SupportTank.m_reading_degC = value_degC;
						break;
					case ThermalKind_t.Chamber:
						m_thermalDevices.Chamber.m_calOffset_degC = m_thermalDevices.Chamber.GetReading_degC() - value_degC;
						m_thermalDevices.Chamber.m_reading_degC = value_degC;
						break;
				}
				m_thermalDevices.ForceDirtyData();
				return;
			}

			EZPDatastore.CommandIdSubType subtype;

			// As with set points, unrecognised kinds are sent with the chamber offset sub-type.
			switch (thermalKind)
			{
				case ThermalKind_t.BuildJet:
					subtype = EZPDatastore.CommandIdSubType.BuildJetOffset;
					break;
				case ThermalKind_t.BuildLine:
					subtype = EZPDatastore.CommandIdSubType.BuildLineOffset;
					break;
				case ThermalKind_t.SupportJet:
					subtype = EZPDatastore.CommandIdSubType.SupportJetOffset;
					break;
				case ThermalKind_t.SupportLine:
					subtype = EZPDatastore.CommandIdSubType.SupportLineOffset;
					break;
				case ThermalKind_t.Tanks:
					subtype = EZPDatastore.CommandIdSubType.TanksOffset;
					break;
				case ThermalKind_t.BuildTank:
					subtype = EZPDatastore.CommandIdSubType.BuildTankOffset;
					break;
				case ThermalKind_t.SupportTank:
					subtype = EZPDatastore.CommandIdSubType.SupportTankOffset;
					break;
				default:
				case ThermalKind_t.Chamber:
					subtype = EZPDatastore.CommandIdSubType.ChamberOffset;
					break;
			}

			m_RemoteIO.Send(new CmdThermalOffset((byte)subtype, (short)value_degC));
		}

		public void CmdTableMoveAbsolute(uint position_mils)
		{
			if (m_simulationMode)
				return;

			// The uint position is cast to short, so positions above 32767 mils wrap to negative
			// values.
			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableMoveAbs, (short)position_mils));
		}

		public void CmdTableMoveRelative(int amount_mils)
		{
			if (m_simulationMode)
				return;

			// A signed relative move is narrowed to short, which keeps its sign for values within
			// the short range.
			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableMoveRel, (short)amount_mils));	// This is the command code that could single step the table for test purposes.
		}

		public void CmdTableHomeOperation()
		{
			if (m_simulationMode)
			{
				MoveTableHome_sim();

				return;
			}

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableHomeOp, 0));
		}

		public void CmdTableTop()
		{
			// In simulation the top command homes the table, exactly as CmdTableHomeOperation
			// does.
			if (m_simulationMode)
			{
				MoveTableHome_sim();
				return;
			}

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableTop, 0));
		}

		public void CmdTableMidway()
		{
			// Midway and bottom moves have no simulated counterpart.
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableMidway, 0));
		}

		public void CmdTableBottom()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableBottom, 0));
		}

		public void CmdTableTopOfFoam()
		{
			// This is used in the startup process after an aborted job, or before simple move operations.

			if (m_simulationMode)
			{
				MoveTableTopOfFoam_sim();

				return;
			}

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableTopOfFoam, 0));
		}

		public void CmdTableTopOfModel()
		{
			if (m_simulationMode)
			{
				// Goes through MoveTableTopOfModel_sim, which ignores the request while the table
				// is moving or already at top of model.
				MoveTableTopOfModel_sim();
				return;
			}

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableTopOfModel, 0));
		}

		public void CmdTableStop()
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdTableMove((byte)EZPDatastore.CommandIdSubType.TableStop, 0));
		}

		public void CmdTankLevelCalibrate(MaterialKind_t kind, int depth_mils)
		{
			if (m_simulationMode)
			{
				// In simulation the tank depth is set directly. Other material kinds change
				// nothing in either mode.
				switch (kind)
				{
					case MaterialKind_t.BuildMaterial:
						m_tankDevices.BuildTank.SetMaterialDepth_mils_sim(depth_mils);
						break;
					case MaterialKind_t.SupportMaterial:
						m_tankDevices.SupportTank.SetMaterialDepth_mils_sim(depth_mils);
						break;
				}
				return;
			}

			switch (kind)
			{
				case MaterialKind_t.BuildMaterial:
					m_RemoteIO.Send(new CmdTankRequest((byte)EZPDatastore.CommandIdSubType.CalDepthBuild, (short)depth_mils));	// TANK_CAL_BUILD
					break;
				case MaterialKind_t.SupportMaterial:
					m_RemoteIO.Send(new CmdTankRequest((byte)EZPDatastore.CommandIdSubType.CalDepthSupport, (short)depth_mils));	// TANK_CAL_SUPPORT
					break;
			}
		}

		public void CmdMaterialAddRequested(MaterialKind_t materialKind)
		{
			if (m_simulationMode)
			{
				// In simulation adding material only queues a cover-open request.
				RequestCoverOpen_sim();
				return;
			}

			byte tank;

			// Unknown material kinds are still sent, with tank value 0.
			switch (materialKind)
			{
				case MaterialKind_t.BuildMaterial:
					tank = 1;	// Advance downtube to build material
					break;
				case MaterialKind_t.SupportMaterial:
					tank = 2;	// Advance downtube to support material
					break;
				default:
					tank = 0;
					break;
			}

			m_RemoteIO.Send(new CmdTankRequest((byte)EZPDatastore.CommandIdSubType.MaterialAddRequest, tank));
		}

		public void CmdMaterialBarcodePlaced(MaterialKind_t materialKind)
		{

			if (m_simulationMode)
			{
				return;
			}

			byte tankId = 0;

			switch (materialKind)
			{
				case MaterialKind_t.BuildMaterial:
					tankId = 1;	// build material
					break;
				case MaterialKind_t.SupportMaterial:
					tankId = 2;	// support material
					break;
			}

			// Unlike CmdMaterialAddRequested, an unknown material kind sends nothing here.
			if (tankId != 0)
				m_RemoteIO.Send(new CmdTankRequest((byte)EZPDatastore.CommandIdSubType.MaterialBarcodeReadyToRead, tankId));	// TankBarcodePlaced
		}

		public void CmdBarcodeManual(EZPDatastore.BarcodeType barcodeType, EZPDatastore.BarcodeStatusType statusType, ulong barcodeValue)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdManualBarcode(barcodeType, statusType, barcodeValue));
		}

		public void CmdAdjustTarget(EZPDatastore.CommandIdSubType jet, EZPDatastore.CommandIdSubType hiLo, short index)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdAdjustTarget(jet, hiLo, index));
		}

		public void CmdTankPressureTest(int m_buildMaterialDepth_mils, int m_supportMaterialDepth_mils)
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdTestTankPressureSystem(m_buildMaterialDepth_mils, m_supportMaterialDepth_mils));
		}

		public void CmdMeasureTankLevels()
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdMeasureTankLevels());
		}

		public void CmdSetLEDWarning(LEDDevices.LEDState_t LEDState)
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdSetLEDWarning(LEDState));
		}

		public void CmdSetLEDIntervention(LEDDevices.LEDState_t LEDState)
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdSetLEDIntervention(LEDState));
		}

		public void CmdResetVolCalTimes()
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdResetVolCalTimes());
		}

		public void CmdSetSmartCalTime(PrinterStatus.SmartCalTimeIntervals_t time)
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdSetSmartCalTime(time));
		}

		public void CmdRegBackup()
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdRegBackup());
		}

		public void CmdRegGetList()
		{
			// The debug line is logged on every call, including in simulation mode.
			Log.Debug("CmdRegGetList");
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdRegGetList());
		}

		public void CmdRegRestore(DateTime dateTime)
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdRegRestore(dateTime));
		}

		public void CmdRegRestoreDefault()
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdRegRestoreDefault());
		}

		public void CmdTankFiltersReplaced()
		{
			if (m_simulationMode)
			{
				// Do nothing, a place holder for a firmware function that is no longer used.
				return;
			}

			m_RemoteIO.Send(new CmdTankFiltersReplaced());
		}

		public void CmdPackageScanRequested(MaterialKind_t kind)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPackageScanRequest(kind));
		}

		public void CmdPackageCreditRemovalRequested(MaterialKind_t kind)
		{
			if (m_simulationMode)
				return;

			m_RemoteIO.Send(new CmdPackageCreditRemovalRequest(kind));
		}

		/// <summary>
		/// A plain flag, not a lock. A ProcessRemoteData call that arrives while a drain is already
		/// under way returns at once. If a Process* method throws, the flag stays true and later
		/// calls return without draining.
		/// </summary>
		private bool m_inProcessRemoteData = false;
		/// <summary>
		/// Holds the last enable flags seen, grouped by subsystem. ProcessCommandEnables compares
		/// each group against it so that only subsystems whose flags changed are forced to refresh.
		/// </summary>
		private EZPDatastore.CommandEnables m_ceLastData;

		/// <summary>
		/// Drains every queued command in one call. Null entries and plain CmdMsg objects are
		/// skipped, and other non-CmdData commands are dropped without a log entry. Each data
		/// packet goes to the Process* method chosen by its SubCommand.
		/// </summary>
		public void ProcessRemoteData()
		{
			if (m_inProcessRemoteData)
				return;

			m_inProcessRemoteData = true;
			while (m_RemoteIO.ReceiveQueueCount > 0)
			{
				Command netCmd = m_RemoteIO.DequeueReceiveQueue();

				if (netCmd == null)
					continue;

				// The test uses the exact type, so a subclass of CmdMsg passes through to the
				// CmdData test.
				if (netCmd.GetType() == typeof(CmdMsg))
					continue;

				if (typeof(CmdData).IsInstanceOfType(netCmd) || netCmd.GetType().IsSubclassOf(typeof(CmdData)))
				{
					// If a packet's class does not match its SubCommand, the as casts below yield
					// null, and each Process* method then ignores the packet.
					CmdData data = netCmd as CmdData;

					// The system dirty counter goes up once for every data packet, before dispatch
					// and also for unknown sub-commands.
					m_printerStatus.IncSystemDirtyData();
					switch (data.SubCommand)
					{
						case EZPDatastore.SubType.CmdDataConnectionStatus:
							ProcessConnectionStatus(data as CmdDataConnectionStatus);
							break;
						case EZPDatastore.SubType.CmdDataCommandEnables:
							ProcessCommandEnables(data as CmdDataCommandEnables);
							break;
						case EZPDatastore.SubType.CmdDataFaultStatus:
							ProcessFaultStatus(data as CmdDataFaultStatus);
							break;
						case EZPDatastore.SubType.CmdDataLEDStatus:
							ProcessLEDStatus(data as CmdDataLEDStatus);
							break;
						case EZPDatastore.SubType.CmdDataJetMemory:
							ProcessJetMemory(data as CmdDataJetMemory);
							break;
						case EZPDatastore.SubType.CmdDataJetStatus:
							ProcessJetStatus(data as CmdDataJetStatus);
							break;
						case EZPDatastore.SubType.CmdDataJetUsage:
							ProcessJetUsage(data as CmdDataJetUsage);
							break;
						case EZPDatastore.SubType.CmdDataJetCal:
							ProcessJetCal(data as CmdDataJetCal);
							break;
						case EZPDatastore.SubType.CmdDataCalJob:
							ProcessJobCal(data as CmdDataCalJob);
							break;
						case EZPDatastore.SubType.CmdDataJobStatus:
							ProcessJobStatus(data as CmdDataJobStatus);
							break;
						case EZPDatastore.SubType.CmdDataMachineSpecs:
							ProcessMachineSpecs(data as CmdDataMachineSpecs);
							break;
						case EZPDatastore.SubType.CmdDataMDSStatus:
							ProcessMDSStatus(data as CmdDataMDSStatus);
							break;
						case EZPDatastore.SubType.CmdDataMultiJetCheck:
							ProcessJetCheckMulti(data as CmdDataMultiJetCheck);
							break;
						case EZPDatastore.SubType.CmdDataPlateStatus:
							ProcessPlateStatus(data as CmdDataPlateStatus);
							break;
						case EZPDatastore.SubType.CmdDataServerStatus:
							ProcessServerStatus(data as CmdDataServerStatus);
							break;
						case EZPDatastore.SubType.CmdDataTable:
							ProcessTableStatus(data as CmdDataTable);
							break;
						case EZPDatastore.SubType.CmdDataThermalDevice:
							ProcessThermalDevice(data as CmdDataThermalDevice);
							break;
						case EZPDatastore.SubType.CmdDataTankDevices:
							ProcessTankDevices(data as CmdDataTankDevices);
							break;
						case EZPDatastore.SubType.CmdDataBarcodeScanResult:
							// Passes this instance so that a newly created barcode entry form can
							// query and command the same model.
							ProcessBarcodeScanResult(data as CmdDataBarcodeScanResult, this);
							break;
						case EZPDatastore.SubType.CmdRegList:
							ProcessRegList(data as CmdRegList);
							break;
						case EZPDatastore.SubType.CmdDataRfidTagScanResult:
							ProcessRfidTagScanResult(data as CmdDataRfidTagScanResult);
							break;
						default:
							// An unknown sub-command is logged and dropped, and draining continues
							// with the next queued command.
							Log.Error(String.Format("ProcessRemoteData(), unknown cmdData.SubCommand, {0}.", data.SubCommand));
							break;
					}
				}
			}

			m_inProcessRemoteData = false;
		}

		/// <summary>
		/// Every Process* method checks for null first, so a mistyped packet is dropped without
		/// touching any model.
		/// </summary>
		private void ProcessRfidTagScanResult(CmdDataRfidTagScanResult rs)
		{
			if (rs != null)
				m_rfidTagScanDevice.SetScanResult(rs.Data);
		}

		private void ProcessConnectionStatus(CmdDataConnectionStatus cs)
		{
			if (cs != null)
				m_cableCollection.SetValuesDataStore(cs.Data);
		}

		private void ProcessCommandEnables(CmdDataCommandEnables ce)
		{
			if (ce != null)
			{
				// All enables are stored first. The group comparisons below then decide which
				// device models are forced dirty so their screens re-evaluate their buttons.
				m_commandEnables.SetValuesDataStore(ce.Data);

				if (m_ceLastData.CameraEnable != ce.Data.CameraEnable)
				{
					m_ceLastData.CameraEnable = ce.Data.CameraEnable;
					m_cameraDevice.ForceDirtyData();
				}

				// The six job-control enables are compared as one group. A change to any of them
				// updates all six in the snapshot and refreshes the job model once.
				if (m_ceLastData.StartJobEnable != ce.Data.StartJobEnable
					|| m_ceLastData.PauseJobEnable != ce.Data.PauseJobEnable
					|| m_ceLastData.ResumeJobEnable != ce.Data.ResumeJobEnable
					|| m_ceLastData.ClearJobEnable != ce.Data.ClearJobEnable
					|| m_ceLastData.TerminateJobEnable != ce.Data.TerminateJobEnable
					|| m_ceLastData.FinishJobEnable != ce.Data.FinishJobEnable
				)
				{
					m_ceLastData.StartJobEnable = ce.Data.StartJobEnable;
					m_ceLastData.PauseJobEnable = ce.Data.PauseJobEnable;
					m_ceLastData.ResumeJobEnable = ce.Data.ResumeJobEnable;
					m_ceLastData.ClearJobEnable = ce.Data.ClearJobEnable;
					m_ceLastData.TerminateJobEnable = ce.Data.TerminateJobEnable;
					m_ceLastData.FinishJobEnable = ce.Data.FinishJobEnable;
					m_jobModel.ForceDirtyData();
				}
				// Changes to the printhead and jet-maintenance enables refresh the jet devices.
				if (m_ceLastData.PrintheadsEnable != ce.Data.PrintheadsEnable
					|| m_ceLastData.JetMaintBldEnable != ce.Data.JetMaintBldEnable
					|| m_ceLastData.JetMaintSptEnable != ce.Data.JetMaintSptEnable
				)
				{
					m_ceLastData.PrintheadsEnable = ce.Data.PrintheadsEnable;
					m_ceLastData.JetMaintBldEnable = ce.Data.JetMaintBldEnable;
					m_ceLastData.JetMaintSptEnable = ce.Data.JetMaintSptEnable;
					m_jetDevices.ForceDirtyData();
				}
				// Changes to table movement and to the trim or foam cut enables refresh the table
				// device.
				if (m_ceLastData.MoveTableEnable != ce.Data.MoveTableEnable
					|| m_ceLastData.TrimCutEnable != ce.Data.TrimCutEnable
					|| m_ceLastData.FoamCutEnable != ce.Data.FoamCutEnable
				)
				{
					m_ceLastData.MoveTableEnable = ce.Data.MoveTableEnable;
					m_ceLastData.TrimCutEnable = ce.Data.TrimCutEnable;
					m_ceLastData.FoamCutEnable = ce.Data.FoamCutEnable;
					m_tableDevice.ForceDirtyData();
				}

				// Changes to the add-material enables refresh the tank devices.
				if (m_ceLastData.AddBldMatEnable != ce.Data.AddBldMatEnable
					|| m_ceLastData.AddSptMatEnable != ce.Data.AddSptMatEnable
				)
				{
					m_ceLastData.AddBldMatEnable = ce.Data.AddBldMatEnable;
					m_ceLastData.AddSptMatEnable = ce.Data.AddSptMatEnable;
					m_tankDevices.ForceDirtyData();
				}
			}
		}

		private void ProcessFaultStatus(CmdDataFaultStatus fs)
		{
			if (fs != null)
			{
				// The one fault packet feeds both the jet and the carriage models.
				m_jetDevices.SetValuesDataStore(fs.Data);
				m_carriageDevice.SetValuesDataStore(fs.Data);
			}
		}

		private void ProcessJobCal(CmdDataCalJob cj)
		{
			if (cj != null)
			{
				// Job calibration data updates both the job model and the jet devices.
				m_jobModel.SetValuesDataStore(cj.Data);
				m_jetDevices.SetValuesDataStore(cj.Data);
			}
		}

		private void ProcessJobStatus(CmdDataJobStatus js)
		{
			if (js != null)
				m_jobModel.SetValuesDataStore(js.Data);
		}

		private void ProcessJetCal(CmdDataJetCal jc)
		{
			if (jc != null)
				m_jetDevices.SetValuesDataStore(jc.Data);
		}

		private void ProcessJetCheckMulti(CmdDataMultiJetCheck mjc)
		{
			if (mjc != null)
				m_jetDevices.SetValuesDataStore(mjc.Data);
		}

		private void ProcessJetMemory(CmdDataJetMemory jm)
		{
			if (jm != null)
				m_jetDevices.SetValuesDataStore(jm.Data);
		}

		private void ProcessJetStatus(CmdDataJetStatus js)
		{
			if (js != null)
				m_jetDevices.SetValuesDataStore(js.Data);
		}

		private void ProcessJetUsage(CmdDataJetUsage ju)
		{
			if (ju != null)
				m_jetDevices.SetValuesDataStore(ju.Data);
		}

		private void ProcessLEDStatus(CmdDataLEDStatus LEDs)
		{
			if (LEDs != null)
				m_LEDDevices.SetValuesDataStore(LEDs.Data);
		}

		private void ProcessMachineSpecs(CmdDataMachineSpecs ms)
		{
			if (ms != null)
				m_machineSpecs.SetValuesDataStore(ms.Data);
		}

		private void ProcessMDSStatus(CmdDataMDSStatus ms)
		{
			if (ms != null)
				m_MDSDevice.SetValuesDataStore(ms.Data);
		}

		private void ProcessPlateStatus(CmdDataPlateStatus ps)
		{
			if (ps != null)
				m_plateDevice.SetValuesDataStore(ps.Data);
		}

		private void ProcessServerStatus(CmdDataServerStatus ss)
		{
			if (ss != null)
			{
				// The previous cover state must be read before PrinterStatus takes the new packet.
				// Otherwise the comparison below would always see the new state.
				PrinterStatus.CoverState_t lastCoverState = m_printerStatus.GetCoverState();

				// A server status packet fans out to eight models, all updated from the same data.
				m_cameraDevice.SetValuesDataStore(ss.Data);
				m_MDSDevice.SetValuesDataStore(ss.Data);
				m_paperDevice.SetValuesDataStore(ss.Data);
				m_plateDevice.SetValuesDataStore(ss.Data);
				m_printerStatus.SetValuesDataStore(ss.Data);
				m_tankDevices.SetValuesDataStore(ss.Data);
				m_cutterVacuumDevices.SetValuesDataStore(ss.Data);
				m_jobModel.SetValuesDataStore(ss.Data);

				// The raw integer cover state is compared with the earlier enum value. Any change
				// forces fourteen models dirty, including the table and thermal models, which this
				// packet does not otherwise update.
				if (ss.Data.m_coverState != (int)lastCoverState)
				{
					m_cableCollection.ForceDirtyData();
					m_carriageDevice.ForceDirtyData();

					m_cameraDevice.ForceDirtyData();    // may have let the mirror lock
					m_cutterVacuumDevices.ForceDirtyData();
					m_jetDevices.ForceDirtyData();        // may have unlocked the +35V power
					m_jobModel.ForceDirtyData();
					m_machineSpecs.ForceDirtyData();
					m_MDSDevice.ForceDirtyData();
					m_paperDevice.ForceDirtyData();
					m_plateDevice.ForceDirtyData();
					m_printerStatus.ForceDirtyData();   // raises the system (also check thermal)
					m_tableDevice.ForceDirtyData();
					m_tankDevices.ForceDirtyData();
					m_thermalDevices.ForceDirtyData();    // changes temps only in the case that the carriage is in the way.
				}
			}
		}

		private void ProcessTableStatus(CmdDataTable ts)
		{
			if (ts != null)
				m_tableDevice.SetValuesDataStore(ts.Data);
		}

		private void ProcessRegList(CmdRegList regList)
		{
			Log.Debug("ProcessRegList");
			if (regList != null)
			{
				m_regList.SetValuesDataStore(regList.Data);
			}
		}

		private void ProcessTankDevices(CmdDataTankDevices td)
		{
			if (td != null)
			{
				// Records whether either tank was already nagging for a barcode before the update,
				// so that only a new nag reloads the counter.
				bool raised = m_tankDevices.BuildTank.m_materialAdded.NagForMaterialBarcode;
				raised |= m_tankDevices.SupportTank.m_materialAdded.NagForMaterialBarcode;

				m_tankDevices.SetValuesDataStore(td.Data);

				// Only a change from no nag to some nag reloads the counter. For example, if
				// neither tank was nagging and the build tank starts, m_NeedBarcodeCount becomes
				// m_MaxNeedBarcodeCount. If the support tank was already nagging, a new build nag
				// leaves the counter alone.
				if (!raised && (m_tankDevices.BuildTank.m_materialAdded.NagForMaterialBarcode || m_tankDevices.SupportTank.m_materialAdded.NagForMaterialBarcode))
				{
					// Raise the nag if either tank had just started.
					m_NeedBarcodeCount = m_MaxNeedBarcodeCount;
				}
			}
		}

		private void ProcessThermalDevice(CmdDataThermalDevice td)
		{
			if (td != null)
			{
				// A thermal packet updates the thermal, job and jet models from the same data.
				m_thermalDevices.SetValuesDataStore(td.Data);
				m_jobModel.SetValuesDataStore(td.Data);
				m_jetDevices.SetValuesDataStore(td.Data);
			}
		}

		private void ProcessBarcodeScanResult(CmdDataBarcodeScanResult bsr, EZPstatus EZPstatus)
		{
			if (bsr != null)
			{
				// A success value of zero is treated as a failed read and opens manual barcode
				// entry. Any other value counts as success and closes the entry form.
				if (bsr.Data.m_success == 0)
				{
					// An existing, undisposed entry form is reused as it is, even if it was opened
					// for a different barcode type. Otherwise a new MDI child is created, with a
					// manual start position and a fixed dialog border.
					if (m_BarcodeEntry_Form == null || m_BarcodeEntry_Form.IsDisposed)
					{
						m_BarcodeEntry_Form = new BarcodeEntry_Form(EZPstatus, (EZPDatastore.BarcodeType)bsr.Data.m_barcodeType, BarcodeEntry_Form.BarcodeEntryReason.BER_CantRead);
						m_BarcodeEntry_Form.MdiParent = EZPGUI_MDIContainer.GetMdiParent();
						m_BarcodeEntry_Form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
						m_BarcodeEntry_Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
						m_BarcodeEntry_Form.Show();
					}
					// Runs for both a newly created form and a reused one, so repeated failed
					// reads keep the entry form in front.
					m_BarcodeEntry_Form.BringToFront();
					m_BarcodeEntry_Form.Focus();
				}
				else
				{
					if (m_BarcodeEntry_Form != null)
					{
						// The form is closed through its own CloseOutForm and the reference is
						// cleared, so the next failed read creates a fresh form.
						m_BarcodeEntry_Form.CloseOutForm();
						m_BarcodeEntry_Form = null;
					}
				}
			}
		}
		#endregion
	}
}
