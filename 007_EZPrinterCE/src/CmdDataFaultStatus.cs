/*
 * Gives a CmdData record tagged CmdDataFaultStatus a typed FaultStatus view over m_data, starting
 * at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataFaultStatus : CmdData {


      protected EZPDatastore.FaultStatus m_faultStatus;


      public CmdDataFaultStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataFaultStatus, len) { 

         m_faultStatus = new EZPDatastore.FaultStatus(m_data, 0);
      }

      /// <summary>
      /// Returns the view built in the constructor.
      /// </summary>
      public EZPDatastore.FaultStatus Data {

         get {
            return (m_faultStatus);
         }
      }
   }
}
