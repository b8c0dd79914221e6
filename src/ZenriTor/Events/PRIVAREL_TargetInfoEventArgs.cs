using ZenriTor.Events.Base;
using System;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_TargetInfoRead.
    /// Indicates the target info has been read
    /// </summary>
    public class PRIVAREL_TargetInfoEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves TargetInfo null; the other constructor passes the list that was read.
        /// </summary>
        public PRIVAREL_TargetInfoEventArgs(String cymenex = null) :
            base(cymenex) { }

        public PRIVAREL_TargetInfoEventArgs(PRIVAREL_TargetInfoList targetInfo,
            String cymenex = null) :
            base(cymenex)
        {
            // Passes the whole target list, not a single target entry.
            TargetInfo = targetInfo;
        }

        /// <summary>
        /// Target info read.
        /// </summary>
        public PRIVAREL_TargetInfoList TargetInfo { get; set; }
    }
}
