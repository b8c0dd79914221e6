using ZenriTor.Events.Base;
using System;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_TOSRead.
    /// Indicates the target os info has been read
    /// </summary>
    public class PRIVAREL_TOSEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves TOS null; the other constructor passes the section that was read.
        /// </summary>
        public PRIVAREL_TOSEventArgs(String cymenex = null) :
            base(cymenex) { }

        public PRIVAREL_TOSEventArgs(PRIVAREL_TOS tos,
            String cymenex = null) :
            base(cymenex)
        {
            // The whole TOS, with every item, is handed to the handler.
            TOS = tos;
        }

        /// <summary>
        /// Target os info read.
        /// </summary>
        public PRIVAREL_TOS TOS { get; set; }
    }
}
