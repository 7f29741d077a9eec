using System.Globalization;
using System.Text;

namespace Obrotro.DeliveryServices.CoreUtilities
{
    /// <summary>
    /// CRC-32 (the IEEE 802.3 polynomial, reflected, 0xEDB88320) of a string's UTF-8 bytes.
    /// </summary>
    public static class CRC32Calculator
    {
        private static readonly uint[] Table = CreateTable();

        /// <summary>
        /// Returns the checksum of the text as an unsigned decimal number.
        /// </summary>
        public static string GetCRC32Hash(string text)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(text))
            {
                crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }

            return (crc ^ 0xFFFFFFFF).ToString(CultureInfo.InvariantCulture);
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < table.Length; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }

                table[i] = c;
            }

            return table;
        }
    }
}
