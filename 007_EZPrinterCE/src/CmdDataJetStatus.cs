/*
 * Gives a CmdData record tagged CmdDataJetStatus a JetStatus view over m_data at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataJetStatus : CmdData {


      protected EZPDatastore.JetStatus m_jetStatus;


      public CmdDataJetStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataJetStatus, len) { 

         m_jetStatus = new EZPDatastore.JetStatus(m_data, 0);
      }

      /// <summary>
      /// Hands back the same JetStatus object each time.
      /// </summary>
      public EZPDatastore.JetStatus Data {

         get {
            return (m_jetStatus);
         }
      }
   }
}
