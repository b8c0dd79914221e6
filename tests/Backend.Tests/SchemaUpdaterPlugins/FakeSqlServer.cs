using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    /// <summary>
    /// A SQL Server on this machine holding only the schema updates table: it speaks as much of the
    /// wire protocol as the schema updater's connection uses (sign-in without encryption, multiple
    /// active result sets, one result set a batch, local transactions); any other statement is
    /// taken and changes nothing.
    /// </summary>
    public sealed class FakeSqlServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

        public FakeSqlServer()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The applied updates: schema version and the time it was applied.
        /// </summary>
        public SortedDictionary<int, DateTime> Updates { get; } = new SortedDictionary<int, DateTime>();

        /// <summary>
        /// Each batch and transaction request received, in order.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        public string Port => ((IPEndPoint)_listener.LocalEndpoint).Port.ToString();

        public void Dispose() => _listener.Stop();

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// The pre-login and the sign-in come plain; after them every packet travels in a frame of
        /// the session multiplexer (multiple active result sets), and the answer goes back on the
        /// frame's session.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    var header = new byte[8];
                    for (int plain = 0; plain < 2; plain++)
                    {
                        Fill(stream, header);
                        var body = new byte[(header[2] << 8 | header[3]) - 8];
                        Fill(stream, body);
                        Send(stream, Packet(plain == 0 ? PreLogin : LoginAck()));
                    }

                    var messages = new Dictionary<ushort, MemoryStream>();
                    var frame = new byte[16];
                    uint sequence = 0;
                    while (Fill(stream, frame))
                    {
                        var payload = new byte[BitConverter.ToInt32(frame, 4) - 16];
                        Fill(stream, payload);
                        ushort session = BitConverter.ToUInt16(frame, 2);
                        if ((frame[1] & 0x08) == 0)
                        {
                            continue; // the opening, acknowledging and closing of a session
                        }

                        if (!messages.TryGetValue(session, out MemoryStream message))
                        {
                            messages[session] = message = new MemoryStream();
                        }
                        message.Write(payload, 8, payload.Length - 8);
                        if ((payload[1] & 1) == 0)
                        {
                            continue;
                        }

                        byte[] data = message.ToArray();
                        message.SetLength(0);
                        byte[] packet = Packet(Answer(payload[0], data));
                        Send(stream, new byte[] { 0x53, 0x08 }.Concat(BitConverter.GetBytes(session)).Concat(BitConverter.GetBytes(packet.Length + 16))
                            .Concat(BitConverter.GetBytes(++sequence)).Concat(BitConverter.GetBytes(int.MaxValue)).Concat(packet).ToArray());
                    }
                }
                catch (IOException) { }
            }
        }

        private byte[] Answer(byte type, byte[] data)
        {
            int headers = type == 0x01 || type == 0x0E ? BitConverter.ToInt32(data, 0) : 0;
            switch (type)
            {
                case 0x01: return Batch(Encoding.Unicode.GetString(data, headers, data.Length - headers));
                case 0x0E: return Transaction(BitConverter.ToUInt16(data, headers));
                default: return Done(0, 0);
            }
        }

        private static bool Fill(Stream stream, byte[] buffer)
        {
            for (int read = 0, count; read < buffer.Length; read += count)
            {
                if ((count = stream.Read(buffer, read, buffer.Length - read)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static byte[] Packet(byte[] tokens) =>
            new byte[] { 0x04, 0x01, (byte)((tokens.Length + 8) >> 8), (byte)(tokens.Length + 8), 0, 0, 1, 0 }.Concat(tokens).ToArray();

        private static void Send(Stream stream, byte[] bytes) => stream.Write(bytes, 0, bytes.Length);

        // Server version, no encryption, no instance, a thread id, multiple active result sets.
        private static readonly byte[] PreLogin =
        {
            0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 4, 0x04, 0, 38, 0, 1, 0xFF,
            11, 0, 0, 0, 0, 0, 2, 0, 0, 0, 0, 0, 1
        };

        // Protocol 7.4, the version the sign-in takes.
        private static byte[] LoginAck() =>
            Token(0xAD, new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 }.Concat(BVarChar("Fake")).Concat(new byte[] { 11, 0, 0, 0 }))
                .Concat(Done(0, 0)).ToArray();

        private byte[] Transaction(ushort request)
        {
            lock (Received) Received.Add("TM " + request);
            // 5 begins a local transaction, 7 commits it and 8 rolls it back, each told by its change.
            byte[] descriptor = { 1, 0, 0, 0, 0, 0, 0, 0 };
            IEnumerable<byte> change = request == 5
                ? new byte[] { 8, 8 }.Concat(descriptor).Concat(new byte[] { 0 })
                : new byte[] { request == 7 ? (byte)9 : (byte)10, 0, 8 }.Concat(descriptor);
            return Token(0xE3, change).Concat(Done(0, 0)).ToArray();
        }

        private byte[] Batch(string sql)
        {
            lock (Received) Received.Add(sql);
            Match insert = Regex.Match(sql, @"^INSERT INTO DBSchemaUpdates .*?,\s*(\d+),\s*\d+\s*,\s*'[^']*',\s*'([^']*)'\)$");
            if (insert.Success)
            {
                Updates[int.Parse(insert.Groups[1].Value)] = DateTime.Parse(insert.Groups[2].Value);
                return Done(0x10, 1);
            }

            switch (Regex.Match(sql, @"^SELECT (\S+) FROM DBSchemaUpdates").Groups[1].Value)
            {
                case "COUNT(*)": return Rows(new[] { "" }, Updates.Count);
                case "MAX(SchemaVersion)": return Rows(new[] { "" }, Updates.Keys.Last());
                case "MIN(SchemaVersion)": return Rows(new[] { "" }, Updates.Keys.First());
                case "*":
                    int version = int.Parse(Regex.Match(sql, @"SchemaVersion = (\d+)").Groups[1].Value);
                    return Updates.TryGetValue(version, out DateTime applied)
                        ? Rows(new[] { "SchemaVersion", "Applied", "AppliedDateTime" }, version, 1, applied.ToString("yyyy-MM-dd HH:mm:ss"))
                        : Rows(new[] { "SchemaVersion", "Applied", "AppliedDateTime" }, null);
                default: return Done(0x10, 0);
            }
        }

        // One row of int or text values, or none.
        private static byte[] Rows(string[] names, params object[] row)
        {
            var metadata = new List<byte>(BitConverter.GetBytes((ushort)names.Length));
            for (int column = 0; column < names.Length; column++)
            {
                metadata.AddRange(new byte[] { 0, 0, 0, 0, 0, 0 });
                metadata.AddRange(row == null || row[column] is int ? new byte[] { 0x38 } : new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                metadata.AddRange(BVarChar(names[column]));
            }
            var tokens = new List<byte> { 0x81 };
            tokens.AddRange(metadata);
            if (row != null)
            {
                tokens.Add(0xD1);
                foreach (object value in row)
                {
                    byte[] text = value is int ? null : Encoding.Unicode.GetBytes((string)value);
                    tokens.AddRange(value is int number ? BitConverter.GetBytes(number) : BitConverter.GetBytes((ushort)text.Length).Concat(text));
                }
            }
            tokens.AddRange(Done(0x10, row == null ? 0 : 1));
            return tokens.ToArray();
        }

        private static IEnumerable<byte> Token(byte type, IEnumerable<byte> body)
        {
            byte[] bytes = body.ToArray();
            return new[] { type }.Concat(BitConverter.GetBytes((ushort)bytes.Length)).Concat(bytes);
        }

        private static byte[] Done(ushort status, long rows) =>
            new byte[] { 0xFD }.Concat(BitConverter.GetBytes(status)).Concat(new byte[] { 0, 0 }).Concat(BitConverter.GetBytes(rows)).ToArray();

        private static IEnumerable<byte> BVarChar(string text) => new[] { (byte)text.Length }.Concat(Encoding.Unicode.GetBytes(text));
    }
}
