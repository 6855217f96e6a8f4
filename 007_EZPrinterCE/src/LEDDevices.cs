namespace EZPrinterCE
{
    /// <summary>
    /// A LED device descriptor is a simple class that supports a name and
    /// an enumeration value from Off, Blink, On.  We use these to instantiate
    /// the servers power LED, busy LED, caution LED, etc.
    /// </summary>
    public class LEDDevices
    {
        /// <summary>
        /// LED descriptor object
        /// </summary>
        public class LEDDeviceDescriptor
        {
            // This is the name of the LED, such as "Power", "Busy"
            internal string m_LEDname;

            // This is the LED state, 
            internal LEDState_t m_LEDstate;

            /// <summary>
            /// Constructor: takes the LED name and sets state to off
            /// </summary>
            public LEDDeviceDescriptor(string name)
            {
                // A new descriptor always starts Off, whatever name it is given.
                m_LEDname = name;
                m_LEDstate = LEDState_t.LED_Off;
            }

            /// <summary>
            /// Get the LED name
            /// </summary>
            public string GetLEDName()
            {
                return m_LEDname;
            }
            /// <summary>
            /// Set the LED name
            /// </summary>
            public void SetLEDName(string name)
            {
                m_LEDname = name;
            }
            /// <summary>
            /// Get the LED state
            /// </summary>
            public LEDState_t GetLEDState()
            {
                return m_LEDstate;
            }
            /// <summary>
            /// Set the LED state
            /// </summary>
            public void SetLEDState(LEDState_t state)
            {
                m_LEDstate = state;
            }
        }

        #region LED devices members

        // LED devices name is not currently used
        private string m_LEDdevicesName;

        // Named device instances:  power, busy, caution, intervention LED's
        public LEDDeviceDescriptor PowerLED = new LEDDeviceDescriptor("Power");
        /// <summary>
        /// Each LEDDevices object owns its own four descriptors. The names are labels only and are
        /// never parsed.
        /// </summary>
        public LEDDeviceDescriptor BusyLED = new LEDDeviceDescriptor("Busy");
        public LEDDeviceDescriptor CautionLED = new LEDDeviceDescriptor("Caution");
        public LEDDeviceDescriptor InterventionLED = new LEDDeviceDescriptor("Intervention");

        // dirty data = value total for all members
        private uint m_dataPacketCount;

        // simulation mode 
        private bool m_simMode;

        // Public enums
        public enum LEDState_t
        {
            /// <summary>
            /// SetValuesDataStore casts raw numbers to this enum. Off=0, Blink=1, On=2, and
            /// reordering the members changes how incoming values are read.
            /// </summary>
            LED_Off,
            LED_Blink,
            LED_On
        }
        #endregion

        #region LED devices public methods (for this object)
        /// <summary>
        /// Constructor: takes the name of the device
        /// </summary>
        public LEDDevices(string name)
        {
            m_LEDdevicesName = name;
            // Intervention starts blinking while the other three start off. This holds until the
            // first LED status packet replaces all four.
            InterventionLED.m_LEDstate = LEDState_t.LED_Blink;

        }

        // force it
        public void ForceDirtyData() { m_dataPacketCount++; }

        // check if dirty
        public bool GetDirtyData(ref uint count)
        {
            // The caller keeps its own counter. This reports true once per change and copies the
            // current count back.
            if (count == m_dataPacketCount)
            {
                return false; // not dirty
            }
            count = m_dataPacketCount;
            return true;
        }
        #endregion

        #region data store getter / setters
        // set the LED's from the datastore
        public void SetValuesDataStore(EZPDatastore.LEDStatus data)
        {
            // The cast does not range-check, so a number outside 0..2 is stored as-is.
            PowerLED.SetLEDState((LEDState_t)data.m_power);
            BusyLED.SetLEDState((LEDState_t)data.m_busy);
            CautionLED.SetLEDState((LEDState_t)data.m_caution);
            InterventionLED.SetLEDState((LEDState_t)data.m_intervention);
            // One increment covers all four LEDs, so a view sees a single change per packet.
            m_dataPacketCount++;
        }
        #endregion

        // simulation mode
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
        }

    }
}
