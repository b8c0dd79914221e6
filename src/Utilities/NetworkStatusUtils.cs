/*
 * Publishes one static event that reports whether the machine has an internet connection whenever
 * the platform signals a change in network availability or addresses. Adding the first subscriber
 * hooks both NetworkChange events, and removing the last one unhooks them, so the platform events
 * stay attached only while someone listens. Each platform event triggers a fresh WinINet
 * connectivity check, and the true or false result goes to every subscriber with the original
 * sender. The add and remove accessors are synchronized on the type, so attaching and detaching do
 * not interleave.
 */
#region NameSpaces

#region SystemNameSpaces

using System.Runtime.CompilerServices;

#endregion

#region Libraries

using System.Net.NetworkInformation;

#endregion

#endregion

namespace Utilities
{
    public delegate void NetworkStatusChangedHandler(object sender, NetworkStatusChangedArgs e);

    public static class NetworkStatusUtils
    {
        #region Internal Resources

        /// <summary>
        /// Holds every subscriber; null means nobody listens and the platform events are detached.
        /// </summary>
        private static NetworkStatusChangedHandler _handler;

        #endregion
        #region Events

        public static event NetworkStatusChangedHandler AvailabilityChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Only the first subscriber attaches the platform handlers; later ones just join
                // the delegate chain.
                if (_handler == null)
                {
                    NetworkChange.NetworkAvailabilityChanged += DoNetworkAvailabilityChanged;
                    NetworkChange.NetworkAddressChanged += DoNetworkAddressChanged;
                }
                _handler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _handler -= value;
                // The platform handlers stay attached until the last subscriber has left.
                if (_handler != null)
                {
                    return;
                }
                NetworkChange.NetworkAvailabilityChanged -= DoNetworkAvailabilityChanged;
                NetworkChange.NetworkAddressChanged -= DoNetworkAddressChanged;
            }
        }
        #endregion
        #region Methods
        
        /// <summary>
        /// Returns the WinINet answer; the flags that describe the connection kind are discarded.
        /// </summary>
        public static bool IsNetworkAvailable()
        {
            int description;

            return WinINetNativeMethods.InternetGetConnectedState(out description, 0);
        }

        private static void DoNetworkAddressChanged(object sender, System.EventArgs e)
        {
            SignalAvailabilityChange(sender);
        }

        private static void DoNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            SignalAvailabilityChange(sender);
        }

        private static void SignalAvailabilityChange(object sender)
        {
            // Availability is queried again instead of read from the event args, so an address
            // change also yields a true or false result.
            var isAvailable = IsNetworkAvailable();
            _handler?.Invoke(sender, new NetworkStatusChangedArgs(isAvailable));
        }
        #endregion
    }
}
