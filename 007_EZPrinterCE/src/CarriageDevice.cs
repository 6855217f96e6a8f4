using System;

namespace EZPrinterCE
{
    /// <summary>
    /// Abstraction of the print head carriage (X and Y axes), from the controller's fault status
    /// </summary>
    public class CarriageDevice
    {
        private CarriageState_t m_carriageState;
        private uint m_dataPacketCount;
        private bool m_simMode;

        public enum CarriageState_t
        {
            AxesUnknown,
            CarriageHoming,
            BothAxesReady,
            XAxisFail,
            YAxisFail,
            BothAxesFail
        };

        /// <summary>
        /// returns the carriage state
        /// </summary>
        /// <returns></returns>
        public CarriageState_t GetCarriageState()
        {
            return m_carriageState;
        }

        /// <summary>
        /// true while the carriage homes
        /// </summary>
        /// <returns></returns>
        public bool GetCarriageHoming()
        {
            return (m_carriageState == CarriageState_t.CarriageHoming);
        }

        /// <summary>
        /// true while an axis has failed
        /// </summary>
        /// <returns></returns>
        public bool GetCarriageFaultActive()
        {
            return ((m_carriageState == CarriageState_t.XAxisFail) ||
                (m_carriageState == CarriageState_t.YAxisFail) ||
                (m_carriageState == CarriageState_t.BothAxesFail));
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
        /// fills the carriage state from the axis fault bits of the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.FaultStatus data)
        {
            bool xFail = (data.m_status1 & (int)EZPDatastore.fault_Status1.fault_XAxis) != 0;
            bool yFail = (data.m_status1 & (int)EZPDatastore.fault_Status1.fault_YAxis) != 0;

            if (xFail && yFail)
                m_carriageState = CarriageState_t.BothAxesFail;
            else if (xFail)
                m_carriageState = CarriageState_t.XAxisFail;
            else if (yFail)
                m_carriageState = CarriageState_t.YAxisFail;
            else
                m_carriageState = CarriageState_t.BothAxesReady;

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
                m_carriageState = CarriageState_t.BothAxesReady;
                m_dataPacketCount++;
            }
        }
    }
}
