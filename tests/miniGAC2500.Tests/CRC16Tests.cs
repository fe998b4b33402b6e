/*
 * Checks CRC16 against the CCITT-FALSE check value of the ASCII digits "123456789", over a whole
 * array and over an offset run.
 */
using System.Text;
using COMLIB.CHECKSUM;
using Xunit;

namespace miniGAC2500.Tests
{
    public class CRC16Tests
    {
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void CheckValueOfCcittFalse()
        {
            Assert.Equal(0x29B1, CRC16.Get(Check));
            // Offset 1 with count 9 skips the leading zero, so only the same nine digit bytes go
            // into the CRC.
            Assert.Equal(0x29B1, CRC16.Get(new byte[] { 0, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39 }, 1, 9));
        }

        [Fact]
        public void RunSplitInTwoGivesTheWhole()
        {
            // The four-argument overload continues from a given CRC: the first 4 bytes, then the
            // remaining 5, must equal one pass over all 9.
            Assert.Equal(CRC16.Get(Check), CRC16.Get(CRC16.Get(Check, 0, 4), Check, 4, 5));
        }
    }
}
