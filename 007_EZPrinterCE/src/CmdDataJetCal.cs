/*
 * Gives a CmdData record tagged CmdDataJetCal a JetCal view, after passing the stream and length
 * unchanged to the base constructor.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataJetCal : CmdData {


      protected EZPDatastore.JetCal m_JetCal;


      public CmdDataJetCal(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataJetCal, len) { 

         m_JetCal = new EZPDatastore.JetCal(m_data, 0);
      }

      public EZPDatastore.JetCal Data {

         get {
            return (m_JetCal);
         }
      }
   }
}
