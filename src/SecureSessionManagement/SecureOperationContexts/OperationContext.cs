/*
 * Holds the per-access-token map of operation contexts, plus a matched pair of binary stream
 * helpers. StreamWriter emits numbers with BitConverter in the machine's byte order. Nullable
 * values (strings, byte arrays and raw byte blocks) each carry a leading flag byte, 0 for null and
 * 1 for present. StreamReader must read the same fields in the same order and consume every flag
 * byte that the writer wrote.
 */
using SecureSessionManagement.OperationContextManager;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace SecureSessionManagement.SecureOperationContexts
{
    /// <summary>
    /// This struct contains the operation contexts associated to an access token in the SecureInteractServer
    /// </summary>
    public struct OperationsCollection
    {
        public string AccessToken { get; }
        /// <summary>
        /// A copy of this struct shares the same dictionary, while default(OperationsCollection)
        /// leaves the dictionary null, because only the constructor creates it.
        /// </summary>
        public ConcurrentDictionary<string, SecureOperationContext> Operations { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="accessToken">Access token associated to this collection of operations</param>
        public OperationsCollection(string accessToken)
        {
            this.AccessToken = accessToken;
            this.Operations = new ConcurrentDictionary<string, SecureOperationContext>();
        }
    }
    public class StreamReader
    {
        private readonly Stream stream;
        public StreamReader(Stream stream)
        {
            this.stream = stream;
        }

        public Byte ReadByte()
        {
            // Stream.ReadByte returns -1 at end of stream, and the cast turns that into 255
            // instead of throwing. As a result, ReadBool at end of stream returns true.
            return (Byte)stream.ReadByte();
        }

        public Int32 ReadInt32()
        {
            Byte[] data = new Byte[4];
            if (stream.Read(data, 0, 4) != 4)
                throw new Exception();
            return BitConverter.ToInt32(data, 0);
        }

        public Int16 ReadInt16()
        {
            Byte[] data = new Byte[2];
            if (stream.Read(data, 0, 2) != 2)
                throw new InvalidOperationException();
            return BitConverter.ToInt16(data, 0);
        }

        public UInt32 ReadUInt32()
        {
            Byte[] data = new Byte[4];
            if (stream.Read(data, 0, 4) != 4)
                throw new Exception();
            return BitConverter.ToUInt32(data, 0);
        }

        public String ReadString()
        {
            // The layout comes from WriteString: a flag byte, an Int32 length, and then ReadBytes
            // consumes a second flag before the text. For example, "ab" is 01 02 00 00 00 01 61 62
            // on a little-endian machine.
            if (ReadByte() == 0)
                return null;
            Int32 length = ReadInt32();
            byte[] bytes = ReadBytes(length);
            return Encoding.UTF8.GetString(bytes);
        }

        private Byte[] ReadBytes(Int32 len)
        {
            if (ReadByte() == 0)
                return null;
            // A negative length throws before allocating. On seekable streams, a length beyond the
            // remaining bytes also throws before allocating.
            if (len < 0)
                throw new Exception();
            if (stream.CanSeek && len > stream.Length - stream.Position)
                throw new Exception();
            Byte[] bytes = new Byte[len];
            if (stream.Read(bytes, 0, len) != len)
                throw new Exception();
            return bytes;
        }

        public Byte[] ReadByteArray()
        {
            if (ReadByte() == 0)
                return null;
            // Stream.Length throws NotSupportedException on streams that cannot seek, so this
            // method needs a seekable stream.
            if (stream.Length == 0)
                return null;
            Int32 len = ReadInt32();
            return ReadBytes(len);
        }

        public DateTime ReadDateTime()
        {
            // Only Ticks are stored, so the DateTimeKind is not kept and the value reads back as
            // Unspecified.
            Int64 ticks = ReadLong();
            return new DateTime(ticks);
        }

        private Int64 ReadLong()
        {
            Byte[] data = new Byte[8];
            if (stream.Read(data, 0, 8) != 8)
                throw new Exception();
            return BitConverter.ToInt64(data, 0);
        }

        public Boolean ReadBool()
        {
            // Any nonzero byte reads as true; WriteBool only ever emits 1 or 0.
            return Convert.ToBoolean(ReadByte());
        }
    }

    public class StreamWriter
    {
        private readonly Stream stream;

        public StreamWriter(Stream stream)
        {
            this.stream = stream;
        }

        public void WriteByte(Byte value)
        {
            this.stream.WriteByte(value);
        }

        public void WriteInt32(Int32 value)
        {
            this.stream.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public void WriteInt16(Int16 value)
        {
            this.stream.Write(BitConverter.GetBytes(value), 0, 2);
        }

        public void WriteUInt32(UInt32 value)
        {
            this.stream.Write(BitConverter.GetBytes(value), 0, 4);
        }

        public void WriteString(String value)
        {
            if (value == null)
                WriteByte(0);
            else
            {
                WriteByte(1);
                Byte[] bytes = Encoding.UTF8.GetBytes(value);
                WriteInt32(bytes.Length);
                // WriteBytes adds its own flag byte of 1 before the text, which ReadBytes expects
                // to find.
                WriteBytes(bytes);
            }
        }

        public void WriteBytes(Byte[] values)
        {
            if (values == null)
                this.stream.WriteByte(0);
            else
            {
                this.stream.WriteByte(1);
                // No length is written here, so callers must write the length first, as
                // WriteString and WriteByteArray do.
                this.stream.Write(values, 0, values.Length);
            }
        }

        public void WriteByteArray(Byte[] values)
        {
            if (values == null)
                WriteByte(0);
            else
            {
                WriteByte(1);
                WriteInt32(values.Length);
                WriteBytes(values);
            }
        }

        public void WriteDateTime(DateTime value)
        {
            this.WriteLong(value.Ticks);
        }

        public void WriteLong(Int64 value)
        {
            stream.Write(BitConverter.GetBytes(value), 0, 8);
        }

        public void WriteBool(Boolean value)
        {
            WriteByte(Convert.ToByte(value));
        }
    }
}
