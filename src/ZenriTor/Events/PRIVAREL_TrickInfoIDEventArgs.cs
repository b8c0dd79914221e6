using ZenriTor.Events.Base;
using System;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_TrickInfoRead.
    /// Indicates the trick info has been read
    /// </summary>
    public class PRIVAREL_TrickInfoIDEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// TrickID names the trick being handled; TrickInfo holds the full set of flags.
        /// </summary>
        public PRIVAREL_TrickInfoIDEventArgs(int trickID, PRIVAREL_TrickInfo trickInfo,
            String cymenex = null) :
            base(cymenex)
        {
            // The ID is not checked against TrickInfo.FlagOrder.
            TrickID = trickID;
            TrickInfo = trickInfo;
        }

        /// <summary>
        /// ID of the trick.
        /// </summary>
        public int TrickID { get; set; }

        /// <summary>
        /// Trick info read.
        /// </summary>
        public PRIVAREL_TrickInfo TrickInfo { get; set; }
    }
}
