using System;
using ZenriTor.Events.Base;
using ZenriTor.Entities;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_SectionListWrite.
    /// Indicates that the section list is going to be written
    /// </summary>
    public class PRIVAREL_SectionListEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves SectionList null; the other constructor supplies the list.
        /// </summary>
        public PRIVAREL_SectionListEventArgs(String cymenex = null) :
            base(cymenex) { }
        public PRIVAREL_SectionListEventArgs(PRIVAREL_SectionList sectionList,
            String cymenex = null) :
            base(cymenex)
        {
            // Holds the caller's instance itself, so handlers can change the list before it is
            // written.
            SectionList = sectionList;
        }

        /// <summary>
        /// List of sections
        /// </summary>
        public PRIVAREL_SectionList SectionList { get; set; }
    }
}
