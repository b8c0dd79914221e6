using ZenriTor.Events.Base;
using ZenriTor.Types;
using System;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for before processing a section.
    /// Indicates if the section type should be processed or should be skipped
    /// </summary>
    public class PRIVAREL_DecideReadSectionEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// ReadSection starts as true, so a section is read unless a handler turns it off.
        /// </summary>
        public PRIVAREL_DecideReadSectionEventArgs(
            PRIVAREL_SectionType sectionType, int sectionRecords, String cymenex = null) :
            base(cymenex) {
            // The handler decides using the section type and its record count.
            SectionType = sectionType;
            SectionRecords = sectionRecords;
            ReadSection = true;
        }

        /// <summary>
        /// Type of section being read
        /// </summary>
        public PRIVAREL_SectionType SectionType { get; set; }

        /// <summary>
        /// Records the section has
        /// </summary>
        public int SectionRecords { get; set; }

        /// <summary>
        /// Flag indicating if the section will be processed or not
        /// </summary>
        public bool ReadSection { get; set; }
    }
}
