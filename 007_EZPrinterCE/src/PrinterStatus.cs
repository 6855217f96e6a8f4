/*
 * Holds the client-side copy of printer status and exposes it through typed getters and setters.
 * SetValuesDataStore turns each raw ServerStatus field into a local enum, with a fallback for
 * values it does not recognise. The comm-state and network-state setters are called separately.
 * Two change counters let pollers spot updates: the GUI checks m_dataPacketCount and the file
 * server checks m_systemPacketCount, each passing its last-seen value by ref. The nested
 * NetworkPrinterName ties a printer name to a named system mutex, and the _sim methods write
 * fields directly for simulation mode.
 */
using System;
using System.Threading;

namespace EZPrinterCE {
  public class PrinterStatus {
    protected static readonly Logger Log = Logger.GetLogger();

    // =========================  Data definitions relating to comm states
    public enum CommState_t {
      WaitingForInput = 0,
      Unknown         = 1,
      Connecting      = 2,
      Connected       = 3,
      DisconnectedIdle= 4,
      ConnectFailed   = 5,
      Unavailable     = ConnectFailed
    }
    public enum NetworkState_t {
      NetworkUnknown = 0,
      NetworkStandalone = 1,
      NetworkNoPhysicalConnection = 2,
      NetworkNoIPaddr = 3,
      NetworkActive = 4
    };
    public enum CoverState_t {
      CoverUnknown    = 0,
      CoverOpen       = 1,
      CoverClose      = 2,
      CoverOpening    = 3,
      CoverBypassed   = 4,        // note: this state is not currently used.
      CoverFailedToOpen = 5
    }
    public enum GUILockoutState_t {
      GUILockoutUnknown          = 0,
      GUILockoutInactive         = 1,
      GUILockoutActiveRemoteGUIs = 2
    }
    public enum PrinterState_t {
      Unknown_st = 0,
      Init_st = 1,
      Diagnostic_st = 2,
      Idle_st = 3,
      Standby_st = 4,
      JobWaiting_st = 5,
      JobRunning_st = 6,
      JobPaused_st = 7,
      CalRunning_st = 8,
      CalPaused_st = 9
    }
    public enum ThermalState_t      // do not change order as other code may depend on order
                    { Operational
                    , Standby
                    , StaggeredWarming
                    , DemoMode
                    };
    /// <summary>
    /// Each member's value equals the number in its name; SetValuesDataStore maps any unmatched
    /// incoming value to ExpireTime_0.
    /// </summary>
    public enum SmartCalTimeIntervals_t {
      ExpireTime_0    = 0,
      ExpireTime_36   = 36,
      ExpireTime_72   = 72,
      ExpireTime_96   = 96,
      ExpireTime_120  = 120       // Update setting in EZPGUI.settings when changing the current value
    };
    public enum CarriageStatus_t
    {
      Stopped = 0,
      Busy
    };
    public struct SystemFaults_s {
      public bool PaperTapeFault;
      public bool ZAxisFault;
      public bool PumpFault;
      public bool CutterFault;
      public bool XAxisFault;
      public bool YAxisFault;
      public bool TankValveFault;
      public bool CupValveFault;
      public bool SpareFault;
      public bool LockSolinoidFault;
      public bool FanFault;
      public bool WipeSolinoidFault;
      public bool JetFireCircuitULFault;
      public bool JetFireCircuitFault;
      public bool JetFireAmpULFault;
      public bool JetFireAmpFault;
      public bool BuildJetHeaterFault;
      public bool BuildLineHeaterFault;
      public bool SupportJetHeaterFault;
      public bool SupportLineHeaterFault;
      public bool TankHeaterFault;
      public bool HeatersFault;
      public bool SupportJetOverTempULFault;
      public bool SupportJetUnderTempULFault;
      public bool SupportJetDriveFault;
      public bool SupportJetFault;
      public bool BuildJetOverTempULFault;
      public bool BuildJetUnderTempULFault;
      public bool BuildJetDriveFault;
      public bool BuildJetFault;
      public bool SupportLineOverTempULFault;
      public bool SupportLineUnderTempULFault;
      public bool SupportLineDriveFault;
      public bool SupportLineFault;
      public bool BuildLineOverTempULFault;
      public bool BuildLineUnderTempULFault;
      public bool BuildLineDriveFault;
      public bool BuildLineFault;
      public bool TankOverTempULFault;
      public bool TankUnderTempULFault;
      public bool TankDriveFault;
      public bool TankFault;
    }

    public enum GeneralActionStatus_t {    // do not change order as other code may depend on order
      ActionAllowed       = 0,  // reset status
      ActionInProgress    = 1,  // immediate after request
      ActionStarted       = 2,  // during execution of action
      ActionEnded         = 3,  // end of action
      ActionAStarted      = 4,  // Same as ActionStarted except the action triggers 2 steps
      ActionAEnded        = 5,  // End of actionA
      ActionBStarted      = 6,  // Used to trigger second step of the action
      ActionBEnded        = 7  // End of 2nd step of action
    };

    public enum OneTouchLogRetrieval_t {   // do not change order as other code may depend on order
      CopyAllIdle   = 0,
      CopyAllInProgress = 1,
      CopyAllSuccess = 2,
      CopyAllFailed = 3,
      CopyAllFailedNoCard = 4,
      CopyAllFailedNoSpace = 5
    };

    // =========================  Local storage of printer status
    private int m_engineeringMode;
    /// <summary>
    /// Stored and returned exactly as given; nothing in this class changes it on its own.
    /// </summary>
    private int m_engModeToggleCounter;
    /// <summary>
    /// Kept as 0 or 1 rather than bool; GetServiceMode also reports true while the engineering flag
    /// is set.
    /// </summary>
    private int m_serviceMode;
    private PrinterState_t m_printerState;
    private CarriageStatus_t m_carriageStatus;
    private CoverState_t m_coverState;
    private int m_GUIConnectionCount;
    private GUILockoutState_t m_GUILockoutState;
    private OneTouchLogRetrieval_t m_oneTouchLogRetrieval;
    private GeneralActionStatus_t m_actionStatus;
    /// <summary>
    /// Starts at ExpireTime_36 until the first SetValuesDataStore replaces it; an unrecognised
    /// incoming value then becomes ExpireTime_0, not this starting value.
    /// </summary>
    private SmartCalTimeIntervals_t m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_36;
    private ThermalState_t m_thermalState;
    private EZPDatastore m_EZPdatastore = new EZPDatastore(false);
    /// <summary>
    /// File-server change counter, compared against each caller's saved copy by GetSystemDirtyData.
    /// A uint wraps on overflow, and the wrapped value still differs from the saved one, so the
    /// change is still reported.
    /// </summary>
    private uint m_systemPacketCount;
    /// <summary>
    /// GUI change counter, bumped by status updates, comm-state changes and some _sim setters, and
    /// read through GetDirtyData.
    /// </summary>
    private uint m_dataPacketCount;
    /// <summary>
    /// Both comm fields start Unknown; GetSSIctrlCommText reports that as unknown and the caution
    /// check treats it as not connected.
    /// </summary>
    private CommState_t m_SSIctrlCommState = CommState_t.Unknown;
    private CommState_t m_networkState = CommState_t.Unknown;
    private bool m_simMode;
    /// <summary>
    /// Counts RequestSteeringWheel_sim calls; a reader sees new requests when the value from
    /// GetRequestSteeringWheel_sim has grown.
    /// </summary>
    private uint m_requestSteeringWheel;

    /// <summary>
    /// Ties a printer name to a system-wide named mutex built from c_networkMutexPrefix plus the
    /// name. A second holder asking for the same name waits and then fails to take ownership while
    /// the first still owns it. The query methods report ownership, not just whether a name is
    /// stored.
    /// </summary>
    public class NetworkPrinterName
    {
      private const string c_networkMutexPrefix = "3ZTouch_";   // To prevent multi-user on a single printer
      private string m_networkPrinterName;
      private bool m_gotOwnership;
      private Mutex m_networkPrinterMutex; // To prevent multi-user on a single printer
      /// <summary>
      /// A null name leaves no name, no mutex and ownership false; the outer class builds its
      /// instance this way.
      /// </summary>
      public NetworkPrinterName(string printerName)
      {
        if (printerName != null)
          SetPrinterMutex(printerName);
      }
      public string GetPrinterName()
      { return m_networkPrinterName; }
      // returns true if SSIctrl, FileSrvr, Serial (using SSIctrl), and GUI can all use the same PrinterName
      public bool SetPrinterMutex(string printerName)
      {
        // A null name changes nothing and just returns the current ownership.
        if (printerName != null)
        {
          // Releases a mutex already owned so the old name is freed before the new one is claimed.
          if (m_gotOwnership) m_networkPrinterMutex.ReleaseMutex();

          m_networkPrinterName = printerName;
          // name for network mutex to prevent cross printer name use.
          m_networkPrinterMutex = new Mutex(false, (c_networkMutexPrefix + m_networkPrinterName));
          // Waits up to 3000 ms. False means another holder still owns the name after that time,
          // yet the name stays stored above either way.
          m_gotOwnership = m_networkPrinterMutex.WaitOne(3000, false);  // SSIctrl must connect within 3 seconds.
        }
        return m_gotOwnership;
      }
      public void ResetPrinterName()
      {
        // Does nothing unless ownership is held, so a name stored without ownership remains after
        // this call.
        if (m_gotOwnership)
        {
          m_networkPrinterMutex.ReleaseMutex();
          m_networkPrinterMutex.Close();
          m_gotOwnership = false;
          m_networkPrinterName = null;
        }
      }
      /// <summary>
      /// This method and GetInstanceOfEZPGUIR both report ownership only, not whether a name is
      /// stored.
      /// </summary>
      public bool CheckExistance()
      {
        return m_gotOwnership;
      }
      public bool GetInstanceOfEZPGUIR()
      {
        return m_gotOwnership;
      }
    };

    /// <summary>
    /// Created with a null name, so it holds no mutex until SetPrinterMutex is called on it.
    /// </summary>
    private NetworkPrinterName m_networkPrinterName = new NetworkPrinterName(null);
    public NetworkPrinterName GetNetworkPrinterName() { return m_networkPrinterName; }

    // =========================  Printer status methods
    public PrinterStatus() {
    }

    public void LogErrorMessage(String logMessage) {
      Log.Error(logMessage);
    }

    /// <summary>
    /// True only for Connected; Connecting, failed and unknown states all count as unavailable.
    /// </summary>
    public bool GetNetworkAvailable()
    { return (m_networkState == CommState_t.Connected); }
    public CommState_t GetNetworkState()
    { return m_networkState; }
    /// <summary>
    /// The counters advance only on a real change, so repeating the current state does not make
    /// pollers refresh. Both counters move, so the GUI and the file server each see the change.
    /// </summary>
    public void SetNetworkState(CommState_t status)
    {
      if (m_networkState != status)
      {
        m_networkState = status;
        m_dataPacketCount++;
        m_systemPacketCount++;
      }
    }

    public bool GetSSIctrlCommConnected()
    { return (m_SSIctrlCommState == CommState_t.Connected); }
    public CommState_t GetSSIctrlCommState()
    { return (m_SSIctrlCommState); }
    /// <summary>
    /// Follows the same change-only rule as SetNetworkState and bumps both the GUI and file-server
    /// counters.
    /// </summary>
    public void SetSSIctrlCommState(CommState_t state)
    {
      if (m_SSIctrlCommState != state) {
        m_SSIctrlCommState = state;
        m_dataPacketCount++;
        m_systemPacketCount++;
      }
    }
    /// <summary>
    /// Also true for Unavailable, since it has the same value as ConnectFailed.
    /// </summary>
    public bool GetSSIctrlCommFaultActive()
    {
      return (m_SSIctrlCommState == CommState_t.ConnectFailed);
    }
    /// <summary>
    /// True for every state except Connected, so a ConnectFailed link reports both caution and
    /// fault.
    /// </summary>
    public bool GetSSIctrlCommCautionActive()
    {
      return (m_SSIctrlCommState != CommState_t.Connected);
    }
    public String GetSSIctrlCommText()
    {
      String label;
      // Unknown has no case of its own and falls to the default text with any other unmatched
      // value; Unavailable gets the failure text through its shared value.
      switch (m_SSIctrlCommState)
      {
        case CommState_t.WaitingForInput:
          label = "Please enter a printer name and press Connect.";
          break;
        case CommState_t.Connecting:
          label = "Connecting, please wait.";
          break;
        case CommState_t.Connected:
          label = "Connected.";
          break;
        case CommState_t.DisconnectedIdle:
          label = "Disconnected, stand alone mode.";
          break;
        case CommState_t.ConnectFailed:
          label = "Connection failure, unable to connect.";
          break;
        default:
          label = "Connection status unknown.";
          break;
      }
      return label;
    }

    public bool GetEngineeringMode()
    { return (m_engineeringMode > 0); }
    /// <summary>
    /// Turning engineering mode on or off also sets service mode to the same value.
    /// </summary>
    public void SetEngineeringMode(bool mode) {
      m_engineeringMode = (mode)? (1): (0);
      SetServiceMode(mode);
    }
    public int GetEngineeringModeTriggerCount()
    { return m_engModeToggleCounter; }
    public void SetEngineeringModeTriggerCount(int count)
    { m_engModeToggleCounter = count; }

    public int GetGUIConnectionCount()
    { return m_GUIConnectionCount; }

    public GUILockoutState_t GetGUILockoutState()
    { return m_GUILockoutState; }
    public void SetGUILockoutState(GUILockoutState_t lockoutState)
    {
      m_GUILockoutState = lockoutState;
    }
    /// <summary>
    /// Only ActiveRemoteGUIs counts as a lockout; Unknown and Inactive do not.
    /// </summary>
    public bool GetRemoteCommandsLockoutActive()
    {
      return (m_GUILockoutState == GUILockoutState_t.GUILockoutActiveRemoteGUIs);
    }

    /// <summary>
    /// Example: SetEngineeringMode(true) followed by SetServiceMode(false) still returns true here,
    /// because the engineering flag alone is enough.
    /// </summary>
    public bool GetServiceMode()
    { return ((m_serviceMode > 0) || (m_engineeringMode > 0)); }
    public void SetServiceMode(bool mode) {
      m_serviceMode = (mode)? (1): (0);
    }
                      
    public PrinterState_t GetSystemState()
    { return m_printerState; }
    public CarriageStatus_t GetCarriageState()
    { return m_carriageStatus; }

    public bool GetUserInteractionRequired()
    {
      bool result = false;
      return result;
    }

    public bool GetBusyDoingPrep()
    {
      return false;
    }
    public bool GetBusyDoingMechPrep()
    {
      return false;
    }

    public CoverState_t GetCoverState()
    { return m_coverState; }
    public bool GetCoverOpen()
    { return (m_coverState == CoverState_t.CoverOpen); }
    public bool GetCoverOpening()
    { return (m_coverState == CoverState_t.CoverOpening); }
    /// <summary>
    /// A cover that failed to open counts as closed here, and GetCoverFailedToOpen also reports it.
    /// </summary>
    public bool GetCoverClosed()
    { return ((m_coverState == CoverState_t.CoverClose) ||
              (m_coverState == CoverState_t.CoverFailedToOpen)); }
    public bool GetCoverFailedToOpen()
    { return (m_coverState == CoverState_t.CoverFailedToOpen); }
 
    public GeneralActionStatus_t GetActionStatus()
    { return m_actionStatus; }
    public void SetActionStatus(GeneralActionStatus_t newstatus)
    { m_actionStatus = newstatus; }

    public SmartCalTimeIntervals_t GetSmartCalExpInterval()
    { return m_smartCalExpInterval; }
    public void SetSmartCalExpInterval(SmartCalTimeIntervals_t newInterval)
    { m_smartCalExpInterval = newInterval; }

    public ThermalState_t GetThermalState()
    { return m_thermalState; }
    public void SetThermalState(ThermalState_t newstatus)
    { m_thermalState = newstatus; }

    public OneTouchLogRetrieval_t GetOneTouchLogRetrievalState()
    { return m_oneTouchLogRetrieval; }

    // for file server (this prevents more network traffic as file server currently polls)
    public void IncSystemDirtyData()      // to indicate specific info other than status has changed
    { m_systemPacketCount++; }

    /// <summary>
    /// The caller keeps its own last-seen count and passes it by ref; on a mismatch the count is
    /// updated and true is returned. Example: the caller holds 5 and the counter is 7, so the call
    /// returns true and the caller now holds 7; the next call returns false. In simulation mode
    /// every call returns true.
    /// </summary>
    public bool GetSystemDirtyData(ref uint count)
    {
      if ((count != m_systemPacketCount) || m_simMode)
      {
        count = m_systemPacketCount;
        return true;
      }
      return false;
    }

    public void ForceDirtyData()          // to indicate specific info updated
    { m_dataPacketCount++; }

    // for Regular GUI
    public bool GetDirtyData(ref uint count)
    {
      // The same by-ref check as GetSystemDirtyData, made against the GUI counter and without the
      // simulation-mode override.
      if (count != m_dataPacketCount) {
        count = m_dataPacketCount;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Turns one ServerStatus record into local fields by casting each raw value to the datastore
    /// enum and mapping it case by case, so local enum numbering need not match the datastore's.
    /// Unmatched values fall back to a default for each field. The GUI counter is bumped once at
    /// the end whatever changed, and the file-server counter is left alone.
    /// </summary>
    public void SetValuesDataStore(EZPDatastore.ServerStatus data) {
      // Unmatched values become Unknown_st.
      switch ((EZPDatastore.SystemState_t)data.m_systemState) {
        case EZPDatastore.SystemState_t.Init_st:
          m_printerState = PrinterState_t.Init_st;
          break;
        case EZPDatastore.SystemState_t.Diagnostic_st:
          m_printerState = PrinterState_t.Diagnostic_st;
          break;
        case EZPDatastore.SystemState_t.Idle_st:
          m_printerState = PrinterState_t.Idle_st;
          break;
        case EZPDatastore.SystemState_t.Standby_st:
          m_printerState = PrinterState_t.Standby_st;
          break;
        case EZPDatastore.SystemState_t.JobWaiting_st:
          m_printerState = PrinterState_t.JobWaiting_st;
          break;
        case EZPDatastore.SystemState_t.JobRunning_st:
          m_printerState = PrinterState_t.JobRunning_st;
          break;
        case EZPDatastore.SystemState_t.JobPaused_st:
          m_printerState = PrinterState_t.JobPaused_st;
          break;
        case EZPDatastore.SystemState_t.CalRunning_st:
          m_printerState = PrinterState_t.CalRunning_st;
          break;
        case EZPDatastore.SystemState_t.CalPaused_st:
          m_printerState = PrinterState_t.CalPaused_st;
          break;
        default:
          m_printerState = PrinterState_t.Unknown_st;
          break;
      }
  
      // Unmatched values are treated as Stopped, since the local CarriageStatus_t has no unknown
      // member.
      switch ((EZPDatastore.CarriageStatus_t)data.m_carriageStatus) {
        case EZPDatastore.CarriageStatus_t.Stopped:
          m_carriageStatus = CarriageStatus_t.Stopped;
          break;
        case EZPDatastore.CarriageStatus_t.Busy:
          m_carriageStatus = CarriageStatus_t.Busy;
          break;
        default:
          m_carriageStatus = CarriageStatus_t.Stopped;
          break;
      }
      // The requested and awaiting-verify stages both map to CoverOpening, and automatic and
      // manual opening both map to CoverOpen.
      switch ((EZPDatastore.CoverOpenState_t)data.m_coverOpenState) {
        case EZPDatastore.CoverOpenState_t.COS_CoverIsClosed:
          m_coverState = CoverState_t.CoverClose;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenRequested:
          m_coverState = CoverState_t.CoverOpening;
          break;
        case EZPDatastore.CoverOpenState_t.COS_AwaitingOpenVerify:
          m_coverState = CoverState_t.CoverOpening;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverIsOpen:
          m_coverState = CoverState_t.CoverOpen;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenManually:
          m_coverState = CoverState_t.CoverOpen;
          break;
        case EZPDatastore.CoverOpenState_t.COS_CoverOpenFailed:
          m_coverState = CoverState_t.CoverFailedToOpen;
          break;
        default:
          m_coverState = CoverState_t.CoverUnknown;
          break;
      }
      // The sbyte cast reads the value as a signed 8-bit number, so a raw byte of 255 becomes -1.
      m_GUIConnectionCount = ((sbyte)(data.m_guiConnections));
      // This switch has no default, so an unrecognised lockout value keeps the previous lockout
      // state rather than resetting it.
      switch (data.m_cmdLockoutState) {
        case EZPDatastore.CmdLockoutState_t.CmdLockoutUnknown:
          m_GUILockoutState = GUILockoutState_t.GUILockoutUnknown;
          break;
        case EZPDatastore.CmdLockoutState_t.CmdLockoutInactive:
          m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
          break;
        case EZPDatastore.CmdLockoutState_t.CmdLockoutActiveRemoteGUIs:
          m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
          break;
      }
  
      // Unmatched values fall back to CopyAllIdle.
      switch ((EZPDatastore.OneTouchLogRetrieval_t)data.m_oneTouchLogRetrieval) {
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllIdle:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;
          break;
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllInProgress:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllInProgress;
          break;
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllSuccess:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllSuccess;
          break;
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailed:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailed;
          break;
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailedNoCard:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailedNoCard;
          break;
        case EZPDatastore.OneTouchLogRetrieval_t.CopyAllFailedNoSpace:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllFailedNoSpace;
          break;
        default:
          m_oneTouchLogRetrieval = OneTouchLogRetrieval_t.CopyAllIdle;
          break;
      }
  
      // Unmatched values fall back to ActionAllowed, the reset status.
      switch ((EZPDatastore.GeneralActionStatus_t)data.m_actionStatus) {
        case EZPDatastore.GeneralActionStatus_t.ActionAllowed:
          m_actionStatus = GeneralActionStatus_t.ActionAllowed;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionInProgress:
          m_actionStatus = GeneralActionStatus_t.ActionInProgress;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionStarted:
          m_actionStatus = GeneralActionStatus_t.ActionStarted;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionEnded:
          m_actionStatus = GeneralActionStatus_t.ActionEnded;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionAStarted:
          m_actionStatus = GeneralActionStatus_t.ActionAStarted;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionAEnded:
          m_actionStatus = GeneralActionStatus_t.ActionAEnded;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionBStarted:
          m_actionStatus = GeneralActionStatus_t.ActionBStarted;
          break;
        case EZPDatastore.GeneralActionStatus_t.ActionBEnded:
          m_actionStatus = GeneralActionStatus_t.ActionBEnded;
          break;
        default:
          m_actionStatus = GeneralActionStatus_t.ActionAllowed;
          break;
      }
      // An unmatched value yields ExpireTime_0, not the ExpireTime_36 the field starts with.
      switch ((EZPDatastore.SmartCalTimeIntervals_t)data.m_smartCalExpTime) {
        case EZPDatastore.SmartCalTimeIntervals_t.ExpireTime_0:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_0;
          break;
        case EZPDatastore.SmartCalTimeIntervals_t.ExpireTime_36:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_36;
          break;
        case EZPDatastore.SmartCalTimeIntervals_t.ExpireTime_72:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_72;
          break;
        case EZPDatastore.SmartCalTimeIntervals_t.ExpireTime_96:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_96;
          break;
        case EZPDatastore.SmartCalTimeIntervals_t.ExpireTime_120:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_120;
          break;
        default:
          m_smartCalExpInterval = SmartCalTimeIntervals_t.ExpireTime_0;
          break;
      }
      // Unmatched values fall back to Operational.
      switch ((EZPDatastore.ThermalState_t)data.m_thermalState) {
        case EZPDatastore.ThermalState_t.Operational:
          m_thermalState = ThermalState_t.Operational;
          break;
        case EZPDatastore.ThermalState_t.Standby:
          m_thermalState = ThermalState_t.Standby;
          break;
        case EZPDatastore.ThermalState_t.StaggeredWarming:
          m_thermalState = ThermalState_t.StaggeredWarming;
          break;
        case EZPDatastore.ThermalState_t.DemoMode:
          m_thermalState = ThermalState_t.DemoMode;
          break;
        default:
          m_thermalState = ThermalState_t.Operational;
          break;
      }
  
      m_dataPacketCount++;
    }

    // ==== methods to update values when in simulation mode
    public void SetSimMode(bool mode) {
      // Entering simulation mode forces connected comm and network states, one GUI connection and
      // no lockout. Leaving it only clears the flag and keeps those values. No counter is bumped
      // here.
      m_simMode = mode;
      if (m_simMode) {
        m_SSIctrlCommState = CommState_t.Connected;
        m_networkState = CommState_t.Connected;
        m_GUIConnectionCount = 1;
        m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
      }
    }
    /// <summary>
    /// Ignored outside simulation mode; no counter is bumped.
    /// </summary>
    public void SetCoverState_sim(CoverState_t state)
    { if (m_simMode) m_coverState = state; }
    /// <summary>
    /// Not gated on simulation mode, and it bumps the GUI counter.
    /// </summary>
    public void SetSystemState_sim(PrinterState_t state)
    { m_printerState = state; m_dataPacketCount++; }
    public void SetGUILockoutStateToggle_sim()
    {
      if (m_simMode)
      {
        // Unknown and Inactive both switch to ActiveRemoteGUIs, which switches back to Inactive;
        // the GUI counter is bumped on every toggle.
        switch (m_GUILockoutState)
        {
          case GUILockoutState_t.GUILockoutInactive:
          case GUILockoutState_t.GUILockoutUnknown:
            m_GUILockoutState = GUILockoutState_t.GUILockoutActiveRemoteGUIs;
            break;
          case GUILockoutState_t.GUILockoutActiveRemoteGUIs:
            m_GUILockoutState = GUILockoutState_t.GUILockoutInactive;
            break;
        }
        m_dataPacketCount++;
      }
    }
    public void RequestSteeringWheel_sim()
    {
      m_requestSteeringWheel++;
    }
    public uint GetRequestSteeringWheel_sim()
    {
      return m_requestSteeringWheel;
    }
  }
}
