/*
 * Gives a CmdData record tagged CmdDataCommandEnables a typed CommandEnables view.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataCommandEnables : CmdData {


      protected EZPDatastore.CommandEnables m_commandEnables;


      public CmdDataCommandEnables(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataCommandEnables, len) { 

         // The base constructor has already run here, so the view is built over m_data from offset
         // 0.
         m_commandEnables = new EZPDatastore.CommandEnables(m_data, 0);
      }

      public EZPDatastore.CommandEnables Data {

         get {
            return (m_commandEnables);
         }
      }
   }
}
