/*
 * Gives a CmdData record tagged CmdDataTankDevices a TankDevices view, built over m_data from
 * offset 0.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataTankDevices : CmdData {


      protected EZPDatastore.TankDevices m_tankDevices;


      public CmdDataTankDevices(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataTankDevices, len) { 

         m_tankDevices = new EZPDatastore.TankDevices(m_data, 0);
      }

      /// <summary>
      /// Returns the view built in the constructor.
      /// </summary>
      public EZPDatastore.TankDevices Data {

         get {
            return (m_tankDevices);
         }
      }
   }
}
