/*
 * Decodes commands from a byte stream one at a time. GetNextCommand reads a command id byte; for
 * data commands it also reads a two-byte length and a subtype byte. It then hands the stream to
 * the matching command constructor, which reads the rest. The caller keeps the stream open and
 * calls GetNextCommand repeatedly, and each call returns the decoded command or null.
 */
using System;
using System.IO;

using static EZPrinterCE.EZPDatastore;

namespace EZPrinterCE
  {
  // Process all the commands that come in on the stream
  class Model
    {
    public const int PHC_NumberOfPHC = 4; // number of printhead carriages in a 96 jet printer
    /// <summary>
    /// Shared logger for all Model instances, used to report unknown ids and decoding failures.
    /// </summary>
    protected static readonly Logger Log = Logger.GetLogger();

    // Your stream must be left open until you're done processing the commands within it.
    private System.IO.Stream m_stream;
    public Model(System.IO.Stream s)
      {
      m_stream = s;
      }

    public Command GetNextCommand()
      {
      Command cmd = null; 
      // ReadByte returns -1 at end of stream; in that case nothing more is read and null is
      // returned.
      int id = m_stream.ReadByte();

      if (id != -1)
        {
        // If a constructor throws, cmd is never assigned, so the failure is logged as a warning
        // and null is returned.
        try
          {
          switch ((CommandId)id)
            {
            case CommandId.Msg:
              cmd = new CmdMsg(m_stream);
              break;

            case CommandId.Data:
              {
              // Length is little-endian: bytes 0x10 then 0x02 give 0x10 + (0x02 << 8) = 528.
              ushort length = (ushort)m_stream.ReadByte();
              length += (ushort)(m_stream.ReadByte() << 8); // high byte comes later
              // The subtype byte follows the length and selects the command class; each
              // constructor receives the stream positioned just after it, together with the
              // length.
              SubType type = (SubType)m_stream.ReadByte();

              switch (type)
                {
                case SubType.CmdDataConnectionStatus:
                  cmd = new CmdDataConnectionStatus(m_stream, length); break;
                case SubType.CmdDataCommandEnables:
                  cmd = new CmdDataCommandEnables(m_stream, length); break;
                case SubType.CmdDataServerStatus:
                  cmd = new CmdDataServerStatus(m_stream, length); break;
                case SubType.CmdDataMachineSpecs:
                  cmd = new CmdDataMachineSpecs(m_stream, length); break;
                case SubType.CmdDataMDSStatus:
                  cmd = new CmdDataMDSStatus(m_stream, length); break;
                case SubType.CmdDataThermalDevice:
                  cmd = new CmdDataThermalDevice(m_stream, length); break;
                case SubType.CmdDataPlateStatus:
                  cmd = new CmdDataPlateStatus(m_stream, length); break;
                case SubType.CmdDataTankDevices:
                  cmd = new CmdDataTankDevices(m_stream, length); break;
                case SubType.CmdDataFaultStatus:
                  cmd = new CmdDataFaultStatus(m_stream, length); break;
                case SubType.CmdDataLEDStatus:
                  cmd = new CmdDataLEDStatus(m_stream, length); break;
                case SubType.CmdDataJetStatus:
                  cmd = new CmdDataJetStatus(m_stream, length); break;
                case SubType.CmdDataJetCal:
                  cmd = new CmdDataJetCal(m_stream, length); break;
                case SubType.CmdDataJetMemory:
                  cmd = new CmdDataJetMemory(m_stream, length); break;
                case SubType.CmdDataTable:
                  cmd = new CmdDataTable(m_stream, length); break;
                case SubType.CmdDataJetUsage:
                  cmd = new CmdDataJetUsage(m_stream, length); break;
                case SubType.CmdDataMultiJetCheck:
                  cmd = new CmdDataMultiJetCheck(m_stream, length); break;
                case SubType.CmdDataJobStatus:
                  cmd = new CmdDataJobStatus(m_stream, length); break;
                case SubType.CmdDataCalJob:
                  cmd = new CmdDataCalJob(m_stream, length); break;
                case SubType.CmdDataBarcodeScanResult:
                  cmd = new CmdDataBarcodeScanResult(m_stream, length); break;
                case SubType.CmdDataRfidTagScanResult:
                  cmd = new CmdDataRfidTagScanResult(m_stream, length); break;
                case SubType.CmdRegList:
                  cmd = new CmdRegList(m_stream, length); break;

                default:
                  // An unknown subtype is still wrapped in a generic CmdData carrying its type and
                  // length, so the caller gets a command instead of null.
                  Log.Error("Model.GetNextCommand CmdData undefined");
                  cmd = new CmdData(m_stream, type, length); break;
                }
              }
              break;

            // NoOp returns null just as end of stream does, so null alone does not tell the caller
            // that the stream is finished.
            case CommandId.NoOp:
              break;

            default:
              // Unknown ids are logged and return null; nothing beyond the id byte is consumed.
              Log.Error(string.Format("GetNextCommand unknown command {0}", id));
              break;
            }
          }
        catch (Exception e)
          {
          Log.Warn(string.Format("GetNextCommand, CommandID {0}, exception {1}", ((CommandId)id).ToString(), e.Message));
          }
        }
      return cmd;
      }
    }
  }
