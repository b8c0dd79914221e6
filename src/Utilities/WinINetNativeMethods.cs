using System.Runtime.InteropServices;

namespace Utilities
{
    /// <summary>
    /// Imports the WinINet call that reports whether the machine has an internet connection.
    /// </summary>
    internal static class WinINetNativeMethods
    {
        [DllImport("wininet.dll", SetLastError = true)]
        public static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
    }
}
