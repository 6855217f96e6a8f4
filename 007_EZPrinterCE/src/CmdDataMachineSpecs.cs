/*
 * Gives a CmdData record tagged CmdDataMachineSpecs a MachineSpecs view.
 */
using System.IO;

namespace EZPrinterCE {
   public class CmdDataMachineSpecs : CmdData {


      protected EZPDatastore.MachineSpecs m_machineSpecs;


      public CmdDataMachineSpecs(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataMachineSpecs, len) { 

         // Unlike the other wrappers here, this one passes m_length to the view as a third
         // argument, after the offset.
         m_machineSpecs = new EZPDatastore.MachineSpecs(m_data, 0, m_length);
      }

      public EZPDatastore.MachineSpecs Data {

         get {
            return (m_machineSpecs);
         }
      }
   }
}
