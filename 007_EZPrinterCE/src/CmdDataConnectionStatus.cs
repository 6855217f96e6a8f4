/*
 * Gives a CmdData record tagged CmdDataConnectionStatus a typed ConnectionStatus view, which is
 * built once in the constructor.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataConnectionStatus : CmdData {


      protected EZPDatastore.ConnectionStatus m_connectionStatus;


      public CmdDataConnectionStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataConnectionStatus, len) { 

         m_connectionStatus = new EZPDatastore.ConnectionStatus(m_data, 0);
      }

      /// <summary>
      /// Returns the object made in the constructor on every call; it is never rebuilt from m_data.
      /// </summary>
      public EZPDatastore.ConnectionStatus Data {

         get {
            return (m_connectionStatus);
         }
      }
   }
}
