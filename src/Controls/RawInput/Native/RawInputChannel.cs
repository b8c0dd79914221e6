using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Controls.RawInput.Native
{
    /// <summary>
    /// Receives the raw keyboard input of one window (WM_INPUT), so each key can be told apart by
    /// the device that sent it, and holds back the keyboard and character messages of the keys
    /// its listeners suppress.
    /// </summary>
    public sealed class RawInputChannel : IDisposable
    {
        private const int WM_INPUT = 0x00FF;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;
        private const uint RID_INPUT = 0x10000003;
        private const uint RIDI_DEVICENAME = 0x20000007;
        private const uint RIM_TYPEKEYBOARD = 1;
        private const uint RIDEV_REMOVE = 0x00000001;
        private const uint RIDEV_INPUTSINK = 0x00000100;
        private const ushort RI_KEY_BREAK = 1;
        private static readonly Regex DeviceIds = new Regex(@"VID_([0-9A-F]{4})&PID_([0-9A-F]{4})", RegexOptions.IgnoreCase);

        private IntPtr _windowHandle;
        private int _suppressedKeys;
        private int _suppressedChars;

        public event EventHandler<RawKeyEventArgs> KeyPressed;

        private RawInputChannel()
        {
        }

        public static RawInputChannel Create() => new RawInputChannel();

        /// <summary>
        /// Asks Windows for the raw keyboard input of the window, also while it is not in front.
        /// </summary>
        public void HookUp(IntPtr windowHandle)
        {
            _windowHandle = windowHandle;
            Register(RIDEV_INPUTSINK, windowHandle);
        }

        /// <summary>
        /// Window procedure hook (HwndSourceHook).
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case WM_INPUT:
                    OnInput(lParam);
                    break;
                case WM_KEYDOWN:
                case WM_KEYUP:
                    handled = Take(ref _suppressedKeys);
                    break;
                case WM_CHAR:
                    handled = Take(ref _suppressedChars);
                    break;
            }
            return IntPtr.Zero;
        }

        public void Dispose()
        {
            if (_windowHandle != IntPtr.Zero)
            {
                Register(RIDEV_REMOVE, IntPtr.Zero);
                _windowHandle = IntPtr.Zero;
            }
        }

        private static bool Take(ref int pending)
        {
            if (pending == 0)
            {
                return false;
            }
            pending--;
            return true;
        }

        private void OnInput(IntPtr inputHandle)
        {
            uint size = 0;
            var headerSize = (uint)Marshal.SizeOf(typeof(RAWINPUTHEADER));
            GetRawInputData(inputHandle, RID_INPUT, IntPtr.Zero, ref size, headerSize);
            var buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                if (GetRawInputData(inputHandle, RID_INPUT, buffer, ref size, headerSize) != size)
                {
                    return;
                }
                var header = Marshal.PtrToStructure<RAWINPUTHEADER>(buffer);
                if (header.dwType != RIM_TYPEKEYBOARD)
                {
                    return;
                }
                var keyboard = Marshal.PtrToStructure<RAWKEYBOARD>(IntPtr.Add(buffer, (int)headerSize));
                var ids = DeviceIds.Match(DeviceName(header.hDevice));
                var args = new RawKeyEventArgs(
                    ids.Success ? Convert.ToInt32(ids.Groups[1].Value, 16) : 0,
                    ids.Success ? Convert.ToInt32(ids.Groups[2].Value, 16) : 0,
                    keyboard.VKey,
                    (keyboard.Flags & RI_KEY_BREAK) != 0);
                KeyPressed?.Invoke(this, args);
                if (args.SuppressKey)
                {
                    _suppressedKeys++;
                }
                if (args.SuppressChar && !args.IsKeyUp)
                {
                    _suppressedChars++;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        private static string DeviceName(IntPtr device)
        {
            uint length = 0;
            GetRawInputDeviceInfo(device, RIDI_DEVICENAME, null, ref length);
            var name = new StringBuilder((int)length + 1);
            GetRawInputDeviceInfo(device, RIDI_DEVICENAME, name, ref length);
            return name.ToString();
        }

        private static void Register(uint flags, IntPtr target)
        {
            // Usage page 1 (generic desktop), usage 6 (keyboard).
            var devices = new[] { new RAWINPUTDEVICE { usUsagePage = 1, usUsage = 6, dwFlags = flags, hwndTarget = target } };
            if (!RegisterRawInputDevices(devices, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE))))
            {
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public uint dwFlags;
            public IntPtr hwndTarget;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTHEADER
        {
            public uint dwType;
            public uint dwSize;
            public IntPtr hDevice;
            public IntPtr wParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWKEYBOARD
        {
            public ushort MakeCode;
            public ushort Flags;
            public ushort Reserved;
            public ushort VKey;
            public uint Message;
            public uint ExtraInformation;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] devices, uint count, uint size);

        [DllImport("user32.dll")]
        private static extern uint GetRawInputData(IntPtr rawInput, uint command, IntPtr data, ref uint size, uint headerSize);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern uint GetRawInputDeviceInfo(IntPtr device, uint command, StringBuilder data, ref uint size);
    }
}
