/*
 * Encodes bytes as Base64 text, padding a final short group with '='. Encode packs each three-byte
 * group into a 24-bit value, and EncodeChar maps each six-bit slice of it to one alphabet
 * character.
 */
namespace Encodings {
    using System;

    public class Base64Encoder {
        private string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
        public Base64Encoder() {
        }
        /// <summary>
        /// Masking keeps only the low six bits, so callers can pass a shifted group without
        /// clearing its upper bits.
        /// </summary>
        private string EncodeChar(uint value) {
            return Convert.ToString(alphabet[(int)(value & 0x3f)]);
        }
        public string Encode(byte[] data, int length) {
            int remaining;
            int offset = 0;
            uint group;
            string result = "";
            if (data == null)
                throw new ArgumentNullException();
            // Each pass takes three bytes and emits four characters. length must not exceed
            // data.Length, and a length of zero or less returns the empty string.
            for (remaining = length; remaining > 0; remaining -= 3) {
                if (remaining >= 3) {
                    group = (((uint)data[offset]) << 16) | (((uint)data[offset + 1]) << 8) | data[offset + 2];
                    // Shifts of 18, 12, 6 and 0 pick the four six-bit fields from the most
                    // significant end.
                    result += EncodeChar(group >> 18);
                    result += EncodeChar(group >> 12);
                    result += EncodeChar(group >> 6);
                    result += EncodeChar(group);
                } else {
                    // A tail of one byte, such as 0x4D, becomes group 0x4D0000, giving indexes 19
                    // and 16 and so "TQ==".
                    group = data[offset];
                    group <<= 16;
                    if (remaining == 2)
                        group |= (uint)data[offset + 1] << 8;
                    result += EncodeChar(group >> 18);
                    result += EncodeChar(group >> 12);
                    result += (remaining == 1) ? "=" : EncodeChar(group >> 6);
                    result += "=";
                }
                // On a short final pass this moves past the end, but remaining then drops to zero
                // or below and the loop stops.
                offset += 3;
            }
            return result;
        }
    }
}
