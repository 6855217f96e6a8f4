/*
 * Gives a CmdData record tagged CmdDataJobStatus a JobStatus view over m_data at offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataJobStatus : CmdData {


      protected EZPDatastore.JobStatus m_jobStatus;


      public CmdDataJobStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataJobStatus, len) { 

         m_jobStatus = new EZPDatastore.JobStatus(m_data, 0);
      }

      /// <summary>
      /// Hands back the same JobStatus object each time.
      /// </summary>
      public EZPDatastore.JobStatus Data {

         get {
            return (m_jobStatus);
         }
      }
   }
}
