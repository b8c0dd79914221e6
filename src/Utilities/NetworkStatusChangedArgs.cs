/*
 * Event data reporting whether the network is available after a status change.
 */
using System;

namespace Utilities
{
    public class NetworkStatusChangedArgs : EventArgs
    {
        public NetworkStatusChangedArgs(bool isAvailable)
        {
            IsAvailable = isAvailable;
        }
        public bool IsAvailable { get; }
    }
}
