using ZenriTor.Entities;
using ZenriTor.Events.Base;
using System;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_TrickInfoRead.
    /// Indicates the trick info has been read
    /// </summary>
    public class PRIVAREL_TrickInfoEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Passes the trick info instance itself; handlers see the live flags.
        /// </summary>
        public PRIVAREL_TrickInfoEventArgs(PRIVAREL_TrickInfo trickInfo,
            String cymenex = null) :
            base(cymenex)
        {
            TrickInfo = trickInfo;
        }

        /// <summary>
        /// Trick info read.
        /// </summary>
        public PRIVAREL_TrickInfo TrickInfo { get; set; }
    }
}
