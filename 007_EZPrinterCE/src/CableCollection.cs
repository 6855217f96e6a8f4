using System;

namespace EZPrinterCE
{
    /// <summary>
    /// Abstraction of the printer's cable connections, from the controller's connection status
    /// (one bit a connector, set when it is disconnected; EZPDatastore.connection_Status)
    /// </summary>
    public class CableCollection
    {
        private CableState_t m_cableState;
        private Int32 m_connectionStatus;
        private uint m_dataPacketCount;
        private bool m_simMode;

        public enum CableState_t
        {
            CableConnectUnknown,
            CableConnectNA,
            CableDisconnected,
            CableConnected
        };

        /// <summary>
        /// returns the state of the cables taken together
        /// </summary>
        /// <returns></returns>
        public CableState_t GetCableCollectionState()
        {
            return m_cableState;
        }

        /// <summary>
        /// the connectors reported disconnected, EZPDatastore.connection_Status bits
        /// </summary>
        /// <returns></returns>
        public Int32 GetConnectionStatus()
        {
            return m_connectionStatus;
        }

        /// <summary>
        /// true while any cable is reported disconnected
        /// </summary>
        /// <returns></returns>
        public bool GetAnyCableDisconnectActive()
        {
            return (m_cableState == CableState_t.CableDisconnected);
        }

        /// <summary>
        /// high level assessment of the cables for a job
        /// </summary>
        /// <returns></returns>
        public bool GetCablesReady()
        {
            return (m_cableState == CableState_t.CableConnected);
        }

        /// <summary>
        /// returns the current data packet state and
        /// sets the variable to the parameter to that indicator.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount)
            {
                return false;
            }
            else
            {
                count = m_dataPacketCount;
                return true;
            }
        }

        /// <summary>
        /// forcibly fakes a dirty indicator
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// fills the cable variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ConnectionStatus data)
        {
            m_connectionStatus = data.m_status;
            m_cableState = (data.m_status == 0) ? CableState_t.CableConnected : CableState_t.CableDisconnected;
            m_dataPacketCount++;
        }

        /// <summary>
        /// manages simulation mode variables and behaviors
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            if (m_simMode == true)
            {
                m_connectionStatus = 0;
                m_cableState = CableState_t.CableConnected;
                m_dataPacketCount++;
            }
        }
    }
}
