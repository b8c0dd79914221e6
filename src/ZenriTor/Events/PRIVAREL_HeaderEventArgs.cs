using ZenriTor.Entities;
using ZenriTor.Events.Base;
using System;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_HeaderRead.
    /// Indicates the header has been read
    /// </summary>
    public class PRIVAREL_HeaderEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Passes the header instance itself, not a copy.
        /// </summary>
        public PRIVAREL_HeaderEventArgs(PRIVAREL_Header header, String cymenex = null) :
            base(cymenex)
        {
            Header = header;
        }

        /// <summary>
        /// Header read.
        /// </summary>
        public PRIVAREL_Header Header { get; set; }
    }
}
