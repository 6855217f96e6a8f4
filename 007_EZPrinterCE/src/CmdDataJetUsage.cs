/*
 * Gives a CmdData record tagged CmdDataJetUsage a JetUsage view over m_data at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataJetUsage : CmdData {


      protected EZPDatastore.JetUsage m_JetUsage;


      public CmdDataJetUsage(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataJetUsage, len) { 

         m_JetUsage = new EZPDatastore.JetUsage(m_data, 0);
      }

      /// <summary>
      /// Hands back the same JetUsage object each time.
      /// </summary>
      public EZPDatastore.JetUsage Data {

         get {
            return (m_JetUsage);
         }
      }
   }
}
