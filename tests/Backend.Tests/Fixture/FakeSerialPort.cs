using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using CLIQAPIComPortManager;

namespace Backend.Tests.Fixture
{
    /// <summary>
    /// The programming device at the other end of the serial port of the program's port manager:
    /// a pseudo-terminal whose far end answers each query (port address, command code and data)
    /// with the ACK and the data that the answer gives. Mono opens a serial port only where it can
    /// set the modem lines, which a pseudo-terminal has not, so the port manager's port is handed
    /// the pseudo-terminal as Mono's opened port holds it. The port it had is given back at the end.
    /// </summary>
    public sealed class FakeSerialPort : IDisposable
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;
        private static readonly FieldInfo PortOfTheManager = typeof(ComPortManager).GetField("_SerialPort", Members);
        private readonly object _portBefore = PortOfTheManager.GetValue(null);
        private readonly SerialPort _port;
        private readonly int _device;
        private readonly Func<byte, byte, byte[], (byte Ack, byte[] Data)> _answer;
        private readonly Thread _answering;

        [DllImport("libc")] private static extern int posix_openpt(int flags);
        [DllImport("libc")] private static extern int grantpt(int fd);
        [DllImport("libc")] private static extern int unlockpt(int fd);
        [DllImport("libc")] private static extern IntPtr ptsname(int fd);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern int close(int fd);

        public FakeSerialPort(Func<byte, byte, byte[], (byte Ack, byte[] Data)> answer)
        {
            _answer = answer;
            _device = posix_openpt(0x2 | 0x100);
            grantpt(_device);
            unlockpt(_device);
            string name = Marshal.PtrToStringAnsi(ptsname(_device));
            Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            object stream = FormatterServices.GetUninitializedObject(streamType);
            int fd = (int)streamType.GetMethod("open_serial", Members).Invoke(null, new object[] { name });
            streamType.GetMethod("set_attributes", Members).Invoke(null, new object[] { fd, 115200, Parity.None, 8, StopBits.One, Handshake.None });
            streamType.GetField("fd", Members).SetValue(stream, fd);
            streamType.GetField("read_timeout", Members).SetValue(stream, 2000);
            streamType.GetField("write_timeout", Members).SetValue(stream, -1);
            _port = new SerialPort(name, 115200);
            typeof(SerialPort).GetField("stream", Members).SetValue(_port, stream);
            typeof(SerialPort).GetField("is_open", Members).SetValue(_port, true);
            PortOfTheManager.SetValue(null, _port);
            _answering = new Thread(Answer) { IsBackground = true };
            _answering.Start();
        }

        /// <summary>
        /// A query is KEY ADR SRC CMD SLN, the data and its checksum; its response is KEY ADR SRC
        /// ACK SLN, the data and a checksum that brings the sum of all to a multiple of 256.
        /// </summary>
        private void Answer()
        {
            for (byte[] query; (query = Read(5)) != null;)
            {
                byte[] data = Read(query[4] + 1);
                if (data == null)
                    return;
                var (ack, answer) = _answer(query[1], query[3], data.Take(query[4]).ToArray());
                byte[] response = new byte[] { 0x84, query[1], query[2], ack, (byte)answer.Length }.Concat(answer).Concat(new byte[1]).ToArray();
                response[response.Length - 1] = (byte)(256 - response.Sum(b => b) % 256);
                write(_device, response, (IntPtr)response.Length);
            }
        }

        private byte[] Read(int count)
        {
            var bytes = new byte[count];
            for (int read = 0, got; read < count; read += got)
            {
                var rest = new byte[count - read];
                if ((got = (int)FakeSerialPort.read(_device, rest, (IntPtr)rest.Length)) <= 0)
                    return null;
                Array.Copy(rest, 0, bytes, read, got);
            }
            return bytes;
        }

        public void Dispose()
        {
            PortOfTheManager.SetValue(null, _portBefore);
            _port.Dispose();
            // The far end reads nothing more once the port is closed; its number is then freed.
            _answering.Join(2000);
            close(_device);
        }
    }
}
