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
    public class PRIVAREL_SectionDataReadBackCompEventArgs : PRIVAREL_EventArgs
    {
        /// <summary>
        /// The back-compat form has no record counters, only the type and the data.
        /// </summary>
        public PRIVAREL_SectionDataReadBackCompEventArgs(
            PRIVAREL_BackComp_SectionType sectionType, ISGUFI_SectionData sectionData,
            String cymenex = null) :
            base(cymenex)
        {
            SectionType = sectionType;
            SectionData = sectionData;
        }

        /// <summary>
        /// Type of section being read
        /// </summary>
        public PRIVAREL_BackComp_SectionType SectionType { get; set; }

        /// <summary>
        /// The data of the section read
        /// </summary>
        public ISGUFI_SectionData SectionData { get; set; }
    }
}
