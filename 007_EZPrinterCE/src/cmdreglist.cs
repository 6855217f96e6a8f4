/*
 * Gives a CmdData record tagged CmdRegList a RegList view, and writes a debug log line on
 * construction and on every Data read.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdRegList : CmdData {


      protected EZPDatastore.RegList m_regList;


      public CmdRegList(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdRegList, len) { 

         Command.Log.Debug("CmdRegList constructor");
         m_regList = new EZPDatastore.RegList(m_data, 0);
      }

      public EZPDatastore.RegList Data {

         get {
            Command.Log.Debug("CmdRegList Data");
            return (m_regList);
         }
      }
   }
}
