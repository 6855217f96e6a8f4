/*
 * Keeps one table's state and position for display, filled from datastore TableStatus records or
 * set directly. SetValuesDataStore scales both positions by 1000 into the _mils fields and maps
 * the datastore status onto TableState_t. It then bumps a change counter that pollers check
 * through GetDirtyData against their last-seen value. The caution and fault flags come from the
 * state alone.
 */
using System;

namespace EZPrinterCE {
  public class TableDevice {
    // =========================  Data definitions relating to table states
    public enum TableState_t {
      TableUnknown     = 0,
      TableAtHome      = 1,
      TableAtTOF       = 2,
      TableAtTOM       = 3,
      TableAtPos       = 4,
      TableMovingUp    = 5,
      TableMovingDown  = 6,
      TableFaulted     = 7
    }

    // =========================  Local storage of table and cup status
    private String m_deviceName;
    private TableState_t m_tableState;
    private float m_tableCurrentPosition_mils;
    private float m_tableTopOfFoamPosition_mils;
    private uint m_dataPacketCount;
    private bool m_simMode;

    // =========================  Table device methods
    public TableDevice(String deviceName, TableState_t status) {
      // Positions and the change counter start at zero until the first SetValuesDataStore.
      m_deviceName = deviceName;
      m_tableState = status;
    }

    // Status/State access methods
    public bool GetTableInMotion() {
      return ((m_tableState == TableState_t.TableMovingUp) || (m_tableState == TableState_t.TableMovingDown));
    }
    public TableState_t GetTableState()
    { return m_tableState; }
    public void SetTableState(TableState_t newStatus)
    { m_tableState = newStatus; }
    public float GetTablePosition_mils() 
    { return m_tableCurrentPosition_mils; }
    public float GetTopOfFoamPosition_mils() 
    { return m_tableTopOfFoamPosition_mils; }
    /// <summary>
    /// Only TableUnknown raises a caution; TableFaulted is reported by GetTableFaultActive instead.
    /// </summary>
    public bool GetTableCautionActive() 
    {
      bool result = false;
      if (m_tableState == TableState_t.TableUnknown)
        result = true;
      return result;
    }
    public bool GetTableFaultActive() 
    {
      bool result = false;
      if (m_tableState == TableState_t.TableFaulted)
        result = true;
      return result;
    }

    public void ForceDirtyData()          // to indicate specific info updated
    { m_dataPacketCount++; }

    /// <summary>
    /// The caller passes its last-seen count; on a mismatch the count is updated and true is
    /// returned. Example: holding 3 while the counter is 4 gives true and leaves the caller at 4.
    /// </summary>
    public bool GetDirtyData(ref uint count)
    {
      if (count == m_dataPacketCount)
        return false;

      count = m_dataPacketCount;
      return true;
    }

    public void SetValuesDataStore(EZPDatastore.TableStatus data) {
      // Scales by 1000, so a reading of 1.25 is stored as 1250.
      m_tableCurrentPosition_mils = data.CurrentTablePosition * 1000;
      m_tableTopOfFoamPosition_mils = data.TopOfFoamPosition_inch * 1000;

      switch (data.tableStatus) {
        case EZPDatastore.TableStatus_t.tableAtHome:
          m_tableState = TableState_t.TableAtHome;
          break;
        case EZPDatastore.TableStatus_t.tableAtTopOfFoam:
          m_tableState = TableState_t.TableAtTOF;
          break;
        case EZPDatastore.TableStatus_t.tableAtTopOfModel:
          m_tableState = TableState_t.TableAtTOM;
          break;
        case EZPDatastore.TableStatus_t.tableAtPosition:
          m_tableState = TableState_t.TableAtPos;
          break;
        case EZPDatastore.TableStatus_t.tableMovingUp:
          m_tableState = TableState_t.TableMovingUp;
          break;
        case EZPDatastore.TableStatus_t.tableMovingDown:
          m_tableState = TableState_t.TableMovingDown;
          break;
        case EZPDatastore.TableStatus_t.tableFaulted:
          m_tableState = TableState_t.TableFaulted;
          break;
        // Any unlisted status becomes TableUnknown, which GetTableCautionActive then reports.
        default:
          m_tableState = TableState_t.TableUnknown;
          break;
      }

      m_dataPacketCount++;
    }

    public void SetSimMode(bool mode) {
      m_simMode = mode;
      // Entering simulation mode bumps the counter so pollers refresh once; leaving it changes
      // nothing else.
      if (m_simMode) {
        m_dataPacketCount++;
      }
    }
  }
}
