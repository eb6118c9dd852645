/*
 * Turns text into a Base64 string holding a 4-byte length prefix followed by GZip data, and
 * reverses that. Compress encodes the string as UTF-8, gzips it in memory, places the uncompressed
 * byte count in front and Base64-encodes the whole. Decompress reads that prefix, inflates only up
 * to that many bytes, and rejects output whose size differs. The two methods share no state.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Elrevio.LorneZa.Helpers.Compression
{
    public class CompressionHelper
    {
        public static string Compress(string pszCompress)
        {
            try
            {
                byte[] pbytTemp = System.Text.Encoding.UTF8.GetBytes(pszCompress);
                MemoryStream poResultStream = new MemoryStream();
                // Passing true leaves poResultStream open after the GZipStream is disposed;
                // disposal writes the gzip footer, so the stream is read only after this block.
                using (GZipStream poGZipStream = new GZipStream(poResultStream, CompressionMode.Compress, true))
                {
                    poGZipStream.Write(pbytTemp, 0, pbytTemp.Length);
                }
                poResultStream.Position = 0;
                byte[] pbytCompressed = new byte[poResultStream.Length];
                poResultStream.Read(pbytCompressed, 0, pbytCompressed.Length);
                // The first 4 bytes hold the UTF-8 byte count in the machine's byte order, and the
                // gzip data follows; for "hello" the prefix holds 5.
                byte[] pbytResult = new byte[pbytCompressed.Length + 4];
                Buffer.BlockCopy(pbytCompressed, 0, pbytResult, 4, pbytCompressed.Length);
                Buffer.BlockCopy(BitConverter.GetBytes(pbytTemp.Length), 0, pbytResult, 0, 4);
                return Convert.ToBase64String(pbytResult);
            }
            catch
            {
                throw;
            }
        }

        public static string Decompress(string pszCompressed)
        {
            try
            {
                byte[] pbytTemp = System.Convert.FromBase64String(pszCompressed);
                using (MemoryStream poTempStream = new MemoryStream())
                {
                    // Input that decodes to fewer than 4 bytes makes ToInt32 throw here.
                    int pintLargo = BitConverter.ToInt32(pbytTemp, 0);
                    if (pintLargo < 0)
                    {
                        throw new InvalidDataException("The length prefix of the compressed data is invalid.");
                    }
                    poTempStream.Write(pbytTemp, 4, pbytTemp.Length - 4);
                    poTempStream.Position = 0;
                    using (MemoryStream poResultStream = new MemoryStream())
                    {
                        using (GZipStream poGZipStream = new GZipStream(poTempStream, CompressionMode.Decompress))
                        {
                            byte[] pbytBuffer = new byte[4096];
                            int pintLeidos;
                            // Each read asks for no more than the bytes the prefix still allows,
                            // so output never exceeds it; a prefix of 0 skips reading.
                            while (poResultStream.Length < pintLargo
                                && (pintLeidos = poGZipStream.Read(pbytBuffer, 0, (int)Math.Min(pbytBuffer.Length, pintLargo - poResultStream.Length))) > 0)
                            {
                                poResultStream.Write(pbytBuffer, 0, pintLeidos);
                            }
                        }
                        // Catches gzip data that ended before reaching the prefix length.
                        if (poResultStream.Length != pintLargo)
                        {
                            throw new InvalidDataException("The compressed data does not match its length prefix.");
                        }
                        // GetBuffer can be longer than the written data, so Length bounds the
                        // decode.
                        return System.Text.Encoding.UTF8.GetString(poResultStream.GetBuffer(), 0, (int)poResultStream.Length);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
