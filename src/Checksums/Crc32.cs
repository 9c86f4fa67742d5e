/*
 * Computes a reflected 32-bit cyclic redundancy checksum over a byte array through a 256-entry
 * lookup table. Compute rebuilds the table from the polynomial terms on every call, then folds
 * each byte into the running value.
 */
namespace Checksums
{
    public class Crc32
    {
        private uint[] table = new uint[256];
        public Crc32()
        {
        }
        private void BuildTable()
        {
            uint entry, polynomial;
            int index, bit;
            byte[] terms = new byte[] { 0, 1, 2, 4, 5, 7, 8, 10, 11, 12, 16, 22, 23, 26 };
            polynomial = 0;
            // Each term t sets bit 31 - t, so term 0 lands in the top bit, giving the bit-reversed
            // polynomial the right-shifting loop needs.
            for (index = 0; index < terms.Length; index++)
                polynomial |= (uint)(1 << (31 - terms[index]));
            index = 0;
            while (index < table.Length)
            {
                entry = (uint)index;
                for (bit = 0; bit < 8; bit++)
                    if ((entry & 1) != 0)
                        entry = polynomial ^ (entry >> 1);
                    else
                        entry >>= 1;
                table[index] = entry;
                index++;
            }
        }
        public uint Compute(uint crc, byte[] data, uint length)
        {
            BuildTable();
            // Passing an earlier result back as crc continues that checksum, since this inversion
            // undoes the closing one; length must not exceed data.Length.
            crc ^= 0xffffffffU;
            for (int i = 0; i < length; i++)
                crc = (table[(data[i] ^ crc) & 0xff]) ^ (crc >> 8);
            return crc ^ 0xffffffffU;
        }
    }
}
