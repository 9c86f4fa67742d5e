/*
 * Checks the CRC-32 of the ASCII digits 1 to 9 against a fixed value, whether computed in one call
 * or in two blocks.
 */
namespace Checksums
{
    using System.Text;
    using Xunit;

    public class Crc32Tests
    {
        private static byte[] Bytes(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }
        [Fact]
        public void ComputesCheckValue()
        {
            Assert.Equal(0xCBF43926U, new Crc32().Compute(0, Bytes("123456789"), 9));
        }
        [Fact]
        public void ContinuesOverBlocks()
        {
            Crc32 crc32 = new Crc32();
            // The first result is passed back as the start value, so 4 bytes and then 5 bytes must
            // equal the single 9-byte call.
            uint crc = crc32.Compute(0, Bytes("1234"), 4);
            Assert.Equal(0xCBF43926U, crc32.Compute(crc, Bytes("56789"), 5));
            // An empty block must return the running value unchanged.
            Assert.Equal(0xCBF43926U, crc32.Compute(0xCBF43926U, new byte[0], 0));
        }
    }
}
