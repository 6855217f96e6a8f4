/*
 * Checks that HeaterIO, once opened, reads the heater module's revision through get_data without
 * adding to its timeout or mismatch counters, and that FormatHMRev turns that value into text.
 */
using Heater;
using Xunit;

namespace Tests
{
    /// <summary>
    /// HeaterIO's handshake over the SpiIO stand-in of the heater board, as the Heater window uses it.
    /// </summary>
    public class HeaterTests
    {
        [Fact]
        public void GetDataReadsTheModuleRevisionThatFormatHMRevShows()
        {
            Assert.True(HeaterIO.Open());
            try
            {
                int timeouts = HeaterIO.timeouts, mismatch = HeaterIO.mismatch;
                HeaterIO.chk_flt();
                ushort rev = HeaterIO.get_data(0, 'V', 5, HeaterIO.inp(HeaterIO.Htr_F_Res_Port), 0);

                // FormatHMRev reads the value as two ASCII characters: 0x42 is 'B' and 0x31 is
                // '1', giving "B1", while 0x0031 has a zero high byte and gives only "1".
                Assert.Equal(0x4231, rev);
                Assert.Equal("B1", HeaterIO.FormatHMRev(rev));
                Assert.Equal("1", HeaterIO.FormatHMRev(0x0031));
                Assert.Equal(timeouts, HeaterIO.timeouts);
                Assert.Equal(mismatch, HeaterIO.mismatch);
            }
            finally
            {
                HeaterIO.Close();
            }
        }
    }
}
