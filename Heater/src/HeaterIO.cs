/*
 * Talks to a board through a handshake over three I/O registers, all reached via one shared SpiIO
 * instance. wait_ack polls the ACK bit of the control register with a 200 ms limit. _get_data uses
 * it to clock a five-byte command out and five bytes back, one byte at a time, and get_data
 * retries failed exchanges. chk_flt sends one such command and clears a nonzero fault register,
 * and FormatHMRev turns a 16-bit revision into text. Timeouts and echo mismatches are tallied in
 * shared static counters.
 */
using System;
using System.Threading;

namespace Heater
{
    public class HeaterIO
    {
        public enum Heater : byte { FlatBoardAll = 0xFF }

        public  static readonly ushort Htr_F_Res_Port = 0x30A; /* Address of Board Firmware Revision Register */
        public static readonly ushort Ctrl_Port = 0x30B;	/* Address of the ISA Control Register */
        public static readonly ushort Data_Port = 0x30C;	/* Address of the ISA Data Register */
        public static readonly byte WR = 0x00;
        public static readonly byte RD = 0x01;
        public static readonly byte ACK = 0x02;

        /// <summary>
        /// Running totals across all calls, never reset here: timeouts counts wait_ack expiries,
        /// and mismatch counts echoed command bytes that differ from those sent.
        /// </summary>
        public static int timeouts = 0;
        public static int mismatch = 0;

		static SpiIO s_spiIO = new SpiIO();

		//Read a byte from port
        public static byte inp(ushort address)
		{
			return s_spiIO.ReadPort(address);
		}

		//write the byte to port
		public static void outp(ushort address, byte data)
		{
			s_spiIO.WritePort(address, data);
		}

		public static bool Open()
		{
			return s_spiIO.Open();
		}

		public static void Close()
		{
			s_spiIO.Close();
        }

		public static byte wait_ack(byte level)
		{
			int time = 0;
			// Turns 0 or 1 into 0 or the ACK bit value 2, so it can be compared directly with the
			// masked control register.
			level *= 2;

			int start_time = System.Environment.TickCount;
			while(((inp(Ctrl_Port) & ACK) != level) && time < 200)
				time = System.Environment.TickCount - start_time;

			// On expiry the control register is set back to RD before failure is reported with 1;
			// success returns 0.
			if(time >= 200)
			{
				timeouts++;

				outp(Ctrl_Port, RD);

				return (1);
			}

			return 0;
		}

        public static ushort get_data(byte dat0, char dat1, byte dat2, byte dat3, byte dat4)
        {
            ushort result = 0;
            int Retries;

            // A zero result counts as failure, so up to three attempts are made, and zero comes
            // back if all of them fail.
            for(Retries = 0; Retries < 3; Retries++)
            {
                result = _get_data(dat0, dat1, dat2, dat3, dat4);
                if(result != 0)
                    break;
            }

            return result;
        }

        public static ushort _get_data(byte dat0, char dat1, byte dat2, byte dat3, byte dat4)
        {
            Thread.Sleep(2);

            ushort result = 0;
            byte[] buf = new byte[5];
            byte[] buf2 = new byte[5];

            buf[0] = dat0;
            buf[1] = (byte) dat1;
            buf[2] = dat2;
            buf[3] = dat3;
            buf[4] = dat4;

            if (wait_ack(0) != 0)
                return result;

            // The transfer starts only once ACK is low, and writing 0x05 then RD to the control
            // register comes before the byte loop.
            outp(Ctrl_Port, 0x05);
            outp(Ctrl_Port, RD);

            // Each byte is a two-phase handshake: write it with WR and wait for ACK high, then
            // switch to RD and wait for ACK low, read the reply, and echo it back the same way.
            for (int i = 0; i < 5; i++)
            {
                outp(Data_Port, buf[i]);
                outp(Ctrl_Port, WR);

                if (wait_ack(1) != 0)
                    return result;

                outp(Data_Port, 0xff);
                buf2[i] = inp(Data_Port);
                buf2[i] = inp(Data_Port);
                buf2[i] = inp(Data_Port);
                outp(Ctrl_Port, RD);

                if (wait_ack(0) != 0)
                    return result;

                // The data register is read repeatedly until two consecutive reads return the same
                // byte, so a changing value is not taken.
                buf2[i] = inp(Data_Port);
                char c = (char) inp(Data_Port);
                while (c != buf2[i])
                {
                    c = (char) inp(Data_Port);
                    buf2[i] = inp(Data_Port);
                }

                outp(Data_Port, buf2[i]);
                outp(Ctrl_Port, WR);
                if (wait_ack(1) != 0)
                    return result;

                outp(Data_Port, 0xff);
                outp(Ctrl_Port, RD);

                if (wait_ack(0) != 0)
                    return result;

                // Only the first three reply bytes are checked against what was sent; bytes 3 and
                // 4 carry the result.
                if (i < 3 && buf[i] != buf2[i])
                {
                    mismatch++;
                }
            }

            // Little-endian: reply bytes 0x34 and 0x12 give 0x1234.
            result = (ushort)(buf2[3] + (buf2[4] * 256));
            outp(Ctrl_Port, RD);

            return result;
        }

        public static void chk_flt()
        {
            // The current fault register value is passed as the fourth command byte; afterwards a
            // nonzero register is cleared by writing 0xFF then 0x00.
            byte get1 = inp(Htr_F_Res_Port);
            get_data(0, 'V', 5, get1, 0);
            /* check and clear fault status */
            if (inp(Htr_F_Res_Port) != 0)
            {
                outp(Htr_F_Res_Port, (byte)Heater.FlatBoardAll);
                outp(Htr_F_Res_Port, 0x00);
            }
        }

        public static String FormatHMRev(ushort rev)
        {
            String s = "";
            byte major, minor;

            // The low byte is the major character and the high byte the minor; the string is minor
            // then major, skipping zero bytes, so 0x4231 gives "B1" and 0x0041 gives "A".
            major = (byte) (rev & 0x00FF);
            minor = (byte) ((rev >> 8) & 0x00FF);

            if (minor != 0)
            {
                char c = (char) minor;
                s = c.ToString();
            }

            if (major != 0)
            {
                char c = (char) major;
                s += c.ToString();
            }

            return s;
        }
    }
}
