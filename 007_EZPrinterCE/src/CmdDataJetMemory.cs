/*
 * Gives a CmdData record tagged CmdDataJetMemory a JetMemory view, made from m_data at offset 0
 * once the base constructor has run.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataJetMemory : CmdData {


      protected EZPDatastore.JetMemory m_JetMemory;


      public CmdDataJetMemory(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataJetMemory, len) { 

         m_JetMemory = new EZPDatastore.JetMemory(m_data, 0);
      }

      public EZPDatastore.JetMemory Data {

         get {
            return (m_JetMemory);
         }
      }
   }
}
