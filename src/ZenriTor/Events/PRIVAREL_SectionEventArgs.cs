using ZenriTor.Entities;
using ZenriTor.Events.Base;
using System;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_SectionWritten.
    /// Indicates a section is about to be written
    /// </summary>
    public class PRIVAREL_SectionEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves Section null; the other constructor passes the TOC item to be written.
        /// </summary>
        public PRIVAREL_SectionEventArgs(String cymenex = null) :
            base(cymenex) { }
        public PRIVAREL_SectionEventArgs(PRIVAREL_TOCItem section, String cymenex = null) :
            base(cymenex)
        {
            Section = section;
        }

        /// <summary>
        /// Section being written.
        /// </summary>
        public PRIVAREL_TOCItem Section { get; set; }
    }
}
