/*
 * Holds at most one tag scan result between the code that stores it and the code that reads it.
 * SetScanResult fills the slot only when it is empty, and GetScanResult hands the result out and
 * empties the slot.
 */
namespace EZPrinterCE
{
    public class RfidTagScanDevice
    {
        private EZPDatastore.RfidTagScanResult m_scanResult;
        private bool m_scanResultValid;

        public RfidTagScanDevice()
	    {
            m_scanResultValid = false;
	    }
        // Get tag scan result data.
        public bool GetScanResult(ref EZPDatastore.RfidTagScanResult result)
        {
            if (m_scanResultValid)
            {
                result = m_scanResult;
                m_scanResultValid = false;
                return true;
            }
            else
                return false;
        }
        // Set tag scan result data.
        public bool SetScanResult(EZPDatastore.RfidTagScanResult result)
        {
            // A result set before the previous one is read is refused with false, and the stored
            // one is kept.
            if (!m_scanResultValid)
            {
                m_scanResult = result;
                m_scanResultValid = true;
                return true;
            }
            else
                return false;
        }
    }
}
