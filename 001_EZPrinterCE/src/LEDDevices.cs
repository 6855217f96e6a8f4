/*
 * Holds the display state of four named indicator LEDs, each tracked by a descriptor with a name
 * and an off, blink or on state. A status record from the data store overwrites all four states at
 * once and advances a change counter, which readers poll through GetDirtyData in the same way as
 * in JobModel. Until the first record arrives, the intervention LED blinks and the others are off.
 */
namespace EZPrinterCE
{
    /*
    ***************************************
    * Class LEDDevices
    * Is the container for LEDs.
    * Provides the database for LED display and manipuliate.
    ***************************************
     */
    public class LEDDevices
    {
        /// <summary>
        /// The numeric values 0, 1 and 2 are the raw values cast from the data store record.
        /// </summary>
        public enum LEDState_t { LED_Off = 0, LED_Blink, LED_On }

        /*
        ***************************************************
        * LEDDeviceDescriptor
        * Defines a specific LED
        ***************************************************/
        public class LEDDeviceDescriptor
        {
           internal string m_LEDname;
            internal LEDDevices.LEDState_t m_LEDstate;
            

            public LEDDeviceDescriptor(string name)
            {
                m_LEDname = name;
                m_LEDstate = LEDDevices.LEDState_t.LED_Off;
            }
            public string GetLEDName()
            {
                return m_LEDname;
            }
            public void SetLEDName(string name)
            {
                m_LEDname = name;
            }
            public LEDDevices.LEDState_t GetLEDState()
            {
                return m_LEDstate;
            }
            /// <summary>
            /// Changing a state through the descriptor does not advance the container's change
            /// counter, so pollers are not told about it.
            /// </summary>
            public void SetLEDState(LEDDevices.LEDState_t state)
            {
                m_LEDstate = state;
            }
        } //class LEDDeviceDescriptor

        /***********************************************
         *Attributes of class LEDDevices
         ***********************************************/
        private string m_LEDdevicesName;
        public LEDDeviceDescriptor PowerLED = new LEDDeviceDescriptor("Power");
        public LEDDeviceDescriptor BusyLED = new LEDDeviceDescriptor("Busy");
        public LEDDeviceDescriptor CautionLED = new LEDDeviceDescriptor("Caution");
        public LEDDeviceDescriptor InterventionLED = new LEDDeviceDescriptor("Intervention");

        private uint m_dataPacketCount;
        private bool m_simMode;


        public LEDDevices(string name)
        {
            m_LEDdevicesName = name;
            // Written directly to the field, so the change counter stays at zero.
            InterventionLED.m_LEDstate = LEDState_t.LED_Blink;
        }

        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }
        /// <summary>
        /// Same contract as JobModel.GetDirtyData: a caller count that differs is refreshed and
        /// true is returned.
        /// </summary>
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
        public void SetValuesDataStore(EZPDatastore.LEDStatus data)
        {
            // Raw values are cast without a range check, so a value outside 0 to 2 is stored as an
            // unnamed LEDState_t value.
            PowerLED.SetLEDState((LEDDevices.LEDState_t)data.m_power);
            BusyLED.SetLEDState((LEDDevices.LEDState_t)data.m_busy);
            CautionLED.SetLEDState((LEDDevices.LEDState_t)data.m_caution);
            InterventionLED.SetLEDState((LEDDevices.LEDState_t)data.m_intervention);
            m_dataPacketCount++;
            return;
        } //function SetValuesDataStore (LEDStatus)


        //Simulation features
        public void SetSimMode(bool mode)
        {
            // Only records the mode; no LED values are changed.
            m_simMode = mode;
        } //function SetSimMode


    }
}
