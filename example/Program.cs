/*
 * Reads each file named on the command line into memory and prints one line per file: its CRC-32
 * as eight lowercase hex digits, its Base64 text and its path.
 */
namespace Example
{
    using System;
    using System.IO;
    using Checksums;
    using Encodings;

    public class Program
    {
        // Prints "CRC-32 Base64 path" for each file given.
        public static int Main(string[] args)
        {
            // With no arguments it writes usage to stderr and exits with 1.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example FILE...");
                return 1;
            }
            foreach (string path in args)
            {
                byte[] data = File.ReadAllBytes(path);
                // A start value of 0 begins a new checksum over the whole buffer.
                uint crc = new Crc32().Compute(0, data, (uint)data.Length);
                string text = new Base64Encoder().Encode(data, data.Length);
                Console.WriteLine(crc.ToString("x8") + " " + text + " " + path);
            }
            return 0;
        }
    }
}
