using ZenriTor.Events.Base;
using System;
using ZenriTor.Types;
using ZenriTor.Interfaces;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for section data write process.
    /// Continues the processing of a section data
    /// </summary>
    public class PRIVAREL_SectionDataWriteEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves SectionID at the enum's default value, RecordPos at 0 and SectionData null.
        /// </summary>
        public PRIVAREL_SectionDataWriteEventArgs(
            String cymenex = null) :
            base(cymenex) { }

        /// <summary>
        /// SectionData is left null; the handler is expected to fill it for the position given.
        /// </summary>
        public PRIVAREL_SectionDataWriteEventArgs(
            PRIVAREL_SectionType sectionID, int recordPos,
            String cymenex = null) :
            base(cymenex) {
            SectionID = sectionID;
            RecordPos = recordPos;
        }

        /// <summary>
        /// Carries the data already supplied for this record position.
        /// </summary>
        public PRIVAREL_SectionDataWriteEventArgs(
            PRIVAREL_SectionType sectionID, int recordPos, ISGUFI_SectionData sectionData,
            String cymenex = null) :
            base(cymenex)
        {
            SectionID = sectionID;
            SectionData = sectionData;
            RecordPos = recordPos;
        }

        /// <summary>
        /// Type of section being read
        /// </summary>
        public PRIVAREL_SectionType SectionID { get; set; }

        /// <summary>
        /// The position being processed in the section
        /// </summary>
        public int RecordPos { get; set; }

        /// <summary>
        /// The data of the section read
        /// </summary>
        public ISGUFI_SectionData SectionData { get; set; }
    }
}
