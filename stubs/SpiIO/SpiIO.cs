// Stand-in for the heater board behind the printer's SPI port (a device, not on this machine).
// It emulates the board's port registers as HeaterIO drives them:
//   0x30A  read: the board firmware revision, bit 7 set while a fault is latched (it is latched
//          at power-on); writing a board mask (0xFF: all boards) and then 0x00 resets those
//          boards, which switches their ovens off and clears the fault.
//   0x30B  control: writing WR (bit 0 clear) hands the byte last written to 0x30C to the board
//          and sets ACK (0x02); writing RD (bit 0 set) clears ACK; bit 2 (0x04) starts a request.
//   0x30C  data: the host writes the byte to send; a read gives the board's answer to the
//          request byte just sent: the first three bytes echo back, bytes 3 and 4 carry the
//          reply (low byte first). Every request byte is followed by the host's echo of the
//          answer it read, which the board takes and drops.
// Requests: 'V' answers the module revision ("B1"), any other command answers 0.
using System;

namespace Heater
{
    public class SpiIO
    {
        private const byte BoardRevision = 0x12;
        private const ushort ModuleRevision = ('B' << 8) | '1';

        private bool open;
        private bool fault = true;
        private byte resetMask;
        private byte control;
        private byte dataIn;
        private byte dataOut;
        private int strobes;
        private byte[] request = new byte[5];
        private ushort reply;

        public bool Open()
        {
            open = true;
            return true;
        }

        public void Close()
        {
            open = false;
        }

        public byte ReadPort(ushort address)
        {
            if (!open)
                return 0xFF;
            switch (address)
            {
                case 0x30A:
                    return (byte)(BoardRevision | (fault ? 0x80 : 0));
                case 0x30B:
                    return control;
                case 0x30C:
                    return dataOut;
            }
            return 0xFF;
        }

        public void WritePort(ushort address, byte data)
        {
            if (!open)
                return;
            switch (address)
            {
                case 0x30A:
                    if (data == 0 && resetMask != 0)
                    {
                        fault = false;
                        Console.WriteLine("SpiIO: heater boards 0x{0:X2} reset, ovens off", resetMask);
                    }
                    resetMask = data;
                    break;
                case 0x30B:
                    if ((data & 0x04) != 0)
                        strobes = 0;
                    if ((data & 0x01) == 0)
                    {
                        Strobe();
                        control |= 0x02;
                    }
                    else
                        control &= unchecked((byte)~0x02);
                    break;
                case 0x30C:
                    dataIn = data;
                    break;
            }
        }

        // One WR strobe: an even strobe is the next request byte, an odd one the host's echo.
        private void Strobe()
        {
            int i = strobes / 2;
            if (i < request.Length && strobes % 2 == 0)
            {
                request[i] = dataIn;
                if (i == 2)
                    reply = (char)request[1] == 'V' ? ModuleRevision : (ushort)0;
                dataOut = i < 3 ? request[i] : (byte)(i == 3 ? reply & 0xFF : reply >> 8);
            }
            strobes++;
        }
    }
}
