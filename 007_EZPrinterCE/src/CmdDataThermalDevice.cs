/*
 * Gives a CmdData record tagged CmdDataThermalDevice a ThermalDevice view, built over m_data from
 * offset 0 after the base constructor.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataThermalDevice : CmdData {


      protected EZPDatastore.ThermalDevice m_thermalDevice;


      public CmdDataThermalDevice(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataThermalDevice, len) { 

         m_thermalDevice = new EZPDatastore.ThermalDevice(m_data, 0);
      }

      /// <summary>
      /// Returns the view built in the constructor.
      /// </summary>
      public EZPDatastore.ThermalDevice Data {

         get {
            return (m_thermalDevice);
         }
      }
   }
}
