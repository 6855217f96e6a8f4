namespace EZPrinterCE
{
    //-----------------------------------------------------------------------------
    /// <summary>
    ///     Maintain class to hold register values for PID tuning
    /// </summary>
    public class RegList
    {
        /// <summary>
        /// Holds the object passed to SetValuesDataStore as given, and is null until the first
        /// call.
        /// </summary>
        public EZPDatastore.RegList regList;

        /// <summary>
        ///     Logging
        /// </summary>
        protected readonly Logger Log;


        /// <summary>
        ///     Constructor
        /// </summary>
        public RegList()
        {
            Log = Logger.GetLogger();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        ///     Store the register list data received from the data store.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.RegList data)
        {
            Log.Debug("SetValuesDataStore");
            regList = data;
        }
    }
}
