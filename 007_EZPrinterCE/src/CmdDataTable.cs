/*
 * Gives a CmdData record tagged CmdDataTable a typed view; the view type is TableStatus, and Data
 * exposes it.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataTable : CmdData {


      protected EZPDatastore.TableStatus m_Table;


      public CmdDataTable(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataTable, len) { 

         m_Table = new EZPDatastore.TableStatus(m_data, 0);
      }

      public EZPDatastore.TableStatus Data {

         get {
            return (m_Table);
         }
      }
   }
}
