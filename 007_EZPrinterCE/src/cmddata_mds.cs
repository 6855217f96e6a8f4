/*
 * Three CmdData subclasses, for barcode scan results, MDS status and multi-jet checks. Each hands
 * the stream, its own subtype tag and the length to the base constructor, then wraps m_data from
 * offset 0 in the matching EZPDatastore type.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataBarcodeScanResult : CmdData {


      protected EZPDatastore.BarcodeScanResult m_barcodeScanResult;


      public CmdDataBarcodeScanResult(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataBarcodeScanResult, len) { 

         m_barcodeScanResult = new EZPDatastore.BarcodeScanResult(m_data, 0);
      }

      public EZPDatastore.BarcodeScanResult Data {

         get {
            return (m_barcodeScanResult);
         }
      }
   }

   public class CmdDataMDSStatus : CmdData {


      protected EZPDatastore.MDSDevice m_MDS;


      public CmdDataMDSStatus(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataMDSStatus, len) { 

         // The field and property use the MDSDevice type, although the subtype tag is
         // CmdDataMDSStatus.
         m_MDS = new EZPDatastore.MDSDevice(m_data, 0);
      }

      public EZPDatastore.MDSDevice Data {

         get {
            return (m_MDS);
         }
      }
   }

   public class CmdDataMultiJetCheck : CmdData {


      protected EZPDatastore.MultiJetCheck m_MultiJetCheck;


      public CmdDataMultiJetCheck(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataMultiJetCheck, len) { 

         m_MultiJetCheck = new EZPDatastore.MultiJetCheck(m_data, 0);
      }

      /// <summary>
      /// Returns the view built once in the constructor.
      /// </summary>
      public EZPDatastore.MultiJetCheck Data {

         get {
            return (m_MultiJetCheck);
         }
      }
   }
}
