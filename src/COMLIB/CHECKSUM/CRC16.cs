using System;

namespace COMLIB.CHECKSUM
{
    /// <summary>
    /// CRC-16/CCITT-FALSE: polynomial 0x1021, initial value 0xFFFF, no reflection and no final
    /// XOR. Its check value is 0x29B1 for the ASCII bytes "123456789".
    /// </summary>
    public static class CRC16
    {
        private const UInt16 INITIAL_VALUE = 0xFFFF;
        private const UInt16 POLYNOMIAL = 0x1021;

        /// <summary>
        /// CRC of all of data.
        /// </summary>
        public static UInt16 Get(byte[] data)
        {
            return Get(INITIAL_VALUE, data, 0, data.Length);
        }

        /// <summary>
        /// CRC of count bytes of data from offset.
        /// </summary>
        public static UInt16 Get(byte[] data, int offset, int count)
        {
            return Get(INITIAL_VALUE, data, offset, count);
        }

        /// <summary>
        /// Goes on from crc, an earlier result, over count bytes of data from offset.
        /// </summary>
        public static UInt16 Get(UInt16 crc, byte[] data, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= (UInt16)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 0x8000) != 0) ? (UInt16)((crc << 1) ^ POLYNOMIAL) : (UInt16)(crc << 1);
                }
            }
            return crc;
        }
    }
}
