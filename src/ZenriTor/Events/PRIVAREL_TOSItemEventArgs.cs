using ZenriTor.Events.Base;
using System;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_TOSItemRead.
    /// Indicates the target os info has been read
    /// </summary>
    public class PRIVAREL_TOSItemEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves TOSItem null; the other constructor passes the item that was read.
        /// </summary>
        public PRIVAREL_TOSItemEventArgs(String cymenex = null) :
            base(cymenex) { }

        public PRIVAREL_TOSItemEventArgs(PRIVAREL_TOSItem tosItem,
            String cymenex = null) :
            base(cymenex)
        {
            // One system entry, passed as the instance itself.
            TOSItem = tosItem;
        }

        /// <summary>
        /// Target os item read.
        /// </summary>
        public PRIVAREL_TOSItem TOSItem { get; set; }
    }
}
