using ZenriTor.Events.Base;
using System;
using ZenriTor.Types;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for before processing a section.
    /// Indicates if the section type should be processed or should be skipped
    /// </summary>
    public class PRIVAREL_DecideReadSectionBackCompEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// The caller chooses the starting value of ReadSection; a handler can change it to skip
        /// the section.
        /// </summary>
        public PRIVAREL_DecideReadSectionBackCompEventArgs(
            PRIVAREL_BackComp_SectionType sectionType, int sectionRecords, bool readSection, String cymenex = null) :
            base(cymenex) {
            // SectionRecords is only information for the handler; changing it has no effect here.
            SectionType = sectionType;
            SectionRecords = sectionRecords;
            ReadSection = readSection;
        }

        /// <summary>
        /// Type of section being read
        /// </summary>
        public PRIVAREL_BackComp_SectionType SectionType { get; set; }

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
