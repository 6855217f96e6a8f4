/*
 * Gives a CmdData record tagged CmdDataLEDStatus an LEDStatus view over m_data at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataLEDStatus : CmdData {


      protected EZPDatastore.LEDStatus m_ledStatus;


      public CmdDataLEDStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataLEDStatus, len) { 

         m_ledStatus = new EZPDatastore.LEDStatus(m_data, 0);
      }

      /// <summary>
      /// Hands back the same LEDStatus object each time.
      /// </summary>
      public EZPDatastore.LEDStatus Data {

         get {
            return (m_ledStatus);
         }
      }
   }
}
