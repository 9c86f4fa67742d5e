/*
 * Checks Base64Encoder output against fixed strings and checks that a null buffer is rejected.
 */
namespace Encodings {
    using System;
    using System.Text;
    using Xunit;

    public class Base64EncoderTests {
        /// <summary>
        /// Inputs of 0, 1, 2 and 6 bytes give empty output, two '=' pads, one pad, and no pad for a
        /// multiple of three.
        /// </summary>
        [Theory]
        [InlineData("", "")]
        [InlineData("f", "Zg==")]
        [InlineData("fo", "Zm8=")]
        [InlineData("foobar", "Zm9vYmFy")]
        public void EncodesWithPadding(string text, string expected) {
            byte[] data = Encoding.ASCII.GetBytes(text);
            Assert.Equal(expected, new Base64Encoder().Encode(data, data.Length));
        }
        [Fact]
        public void NullBufferThrows() {
            Assert.Throws<ArgumentNullException>(() => new Base64Encoder().Encode(null, 0));
        }
    }
}
