using System;
using System.IO;
using System.Text;

namespace TraceEye.Library.Util
{
    /// <summary>
    /// Finds the encoding of a text file from its byte order mark.
    /// </summary>
    public static class TextFileEncodingDetector
    {
        /// <summary>
        /// Reads the first bytes of the file and returns the encoding that its byte order mark
        /// names. A file without a mark gets the default encoding, but without a preamble, since
        /// the first line then starts at byte 0.
        /// </summary>
        /// <param name="path">Path of the text file.</param>
        /// <param name="defaultEncoding">Encoding of a file without a byte order mark.</param>
        /// <returns>The file's encoding.</returns>
        public static Encoding DetectTextFileEncoding(string path, Encoding defaultEncoding)
        {
            if (defaultEncoding == null)
            {
                throw new ArgumentNullException("defaultEncoding", "DefaultEncoding darf nicht null sein.");
            }

            byte[] mark = new byte[4];
            int count;
            // The log may be held open for writing by the program that writes it.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                count = stream.Read(mark, 0, mark.Length);
            }

            // UTF-32 LE starts like UTF-16 LE, so it is checked first.
            if (count >= 4 && mark[0] == 0xFF && mark[1] == 0xFE && mark[2] == 0x00 && mark[3] == 0x00)
            {
                return Encoding.UTF32;
            }

            if (count >= 3 && mark[0] == 0xEF && mark[1] == 0xBB && mark[2] == 0xBF)
            {
                return Encoding.UTF8;
            }

            if (count >= 2 && mark[0] == 0xFF && mark[1] == 0xFE)
            {
                return Encoding.Unicode;
            }

            if (count >= 2 && mark[0] == 0xFE && mark[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }

            // Under Mono Encoding.Default is UTF-8 with a 3-byte preamble.
            if (defaultEncoding is UTF8Encoding)
            {
                return new UTF8Encoding(false);
            }

            return defaultEncoding;
        }
    }
}
