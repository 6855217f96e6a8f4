/*
 * Two CmdData subclasses, for server status and plate status. Each passes its own subtype tag to
 * the base constructor, then builds a typed EZPDatastore view over m_data at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataServerStatus : CmdData {


      protected EZPDatastore.ServerStatus m_serverStatus;


      public CmdDataServerStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataServerStatus, len) { 

         m_serverStatus = new EZPDatastore.ServerStatus(m_data, 0);
      }

      public EZPDatastore.ServerStatus Data {

         get {
            return (m_serverStatus);
         }
      }
   }

   public class CmdDataPlateStatus : CmdData {


      protected EZPDatastore.PlateStatus m_plateStatus;


      public CmdDataPlateStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataPlateStatus, len) { 

         m_plateStatus = new EZPDatastore.PlateStatus(m_data, 0);
      }

      /// <summary>
      /// Hands back the PlateStatus object made in the constructor.
      /// </summary>
      public EZPDatastore.PlateStatus Data {

         get {
            return (m_plateStatus);
         }
      }
   }
}
