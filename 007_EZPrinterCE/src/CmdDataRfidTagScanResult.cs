using System;
using System.IO;

namespace EZPrinterCE
{
    public class CmdDataRfidTagScanResult : CmdData
    {
        protected EZPDatastore.RfidTagScanResult m_rfidTagScanResult;

        // Command data classes for EZP Datastore commands
        public CmdDataRfidTagScanResult(Stream s, // NetworkStream
                            UInt16 len)		    // Length of data (bytes) to read
            : base(s, EZPDatastore.SubType.CmdDataRfidTagScanResult, len)
        {
            // Parsed once here from the received data at offset 0; Data returns this object
            // without reading the stream again.
            this.m_rfidTagScanResult = new EZPDatastore.RfidTagScanResult(m_data, 0);
        }

        public EZPDatastore.RfidTagScanResult Data
        {
            get { return m_rfidTagScanResult; }
        }
    }
}
