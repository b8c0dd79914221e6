using ZenriTor.Events.Base;
using System;
using ZenriTor.Types;
using ZenriTor.Interfaces;

namespace ZenriTor.Events
{
    /// <summary>
    /// Event for PRIVAREL_SectionDataRead.
    /// Indicates a section data has been read
    /// </summary>
    public class PRIVAREL_SectionDataReadEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// Leaves the type as the enum's default value, the counters at zero and SectionData null.
        /// </summary>
        public PRIVAREL_SectionDataReadEventArgs(String cymenex = null) :
            base(cymenex) { }
        /// <summary>
        /// Reports progress only; SectionData stays null here.
        /// </summary>
        public PRIVAREL_SectionDataReadEventArgs(
            PRIVAREL_SectionType sectionType, int numRecord, int totalNumRecords,
            String cymenex = null) :
            base(cymenex)
        {
            SectionType = sectionType;
            // NumRecord and TotalNumRecords let a handler show progress as NumRecord out of
            // TotalNumRecords.
            NumRecord = numRecord;
            TotalNumRecords = totalNumRecords;
        }

        public PRIVAREL_SectionDataReadEventArgs(
            PRIVAREL_SectionType sectionType, ISGUFI_SectionData sectionData, int numRecord, int totalNumRecords,
            String cymenex = null) :
            base(cymenex)
        {
            SectionType = sectionType;
            SectionData = sectionData;
            NumRecord = numRecord;
            TotalNumRecords = totalNumRecords;
        }

        /// <summary>
        /// Type of section being read
        /// </summary>
        public PRIVAREL_SectionType SectionType { get; set; }

        /// <summary>
        /// The data of the section read
        /// </summary>
        public ISGUFI_SectionData SectionData { get; set; }

        /// <summary>
        /// Record number beging read
        /// </summary>
        public int NumRecord { get; set; }
        /// <summary>
        /// Total number of records
        /// </summary>
        public int TotalNumRecords { get; set; }
    }
}
