/*
 * Extends MemoryStream with byte-per-character string writes, array writes, and a copy of the
 * whole buffer that can restore the stream position.
 */
using System;
using System.IO;

namespace CLIQAPIUtils.Streams
{
    public class CLIQAPIMemoryStream : MemoryStream
    {
        public void WriteString(string value)
        {
            for (var i = 0; i < value.Length; i++)
            {
                // Convert.ToByte throws OverflowException for any character above 255.
                WriteByte(Convert.ToByte(value[i]));
            }
        }

        public void WriteBytes(byte[] values)
        {
            for (var i = 0; i < values.Length; i++)
            {
                WriteByte(values[i]);
            }
        }

        /// <summary>
        /// Reads from position 0 whatever the current position is. Without keepPosition the stream
        /// is left at its end.
        /// </summary>
        public byte[] GetBytes(bool keepPosition)
        {
            long tmpPosition = Position;
            Position = 0;
            var values = new byte[Length];
            if (Read(values, 0, values.Length) != values.Length)
            {
                throw new Exception();
            }

            if (keepPosition)
            {
                Position = tmpPosition;
            }

            return values;
        }
    }
}
