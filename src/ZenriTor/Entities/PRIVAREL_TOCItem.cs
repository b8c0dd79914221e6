using System;
using ZenriTor.Types;
using ZenriTor.Utils;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents one of the sections inside the file
    /// </summary>
    public class PRIVAREL_TOCItem
    {
        /// <summary>
        /// ID of the section
        /// </summary>
        public int SectionId { get; set; }
        /// <summary>
        /// Offset of the section inside the file
        /// </summary>
        public int SectionOffset { get; set; }
        /// <summary>
        /// Length of the section
        /// </summary>
        public int SectionLength { get; set; }
        /// <summary>
        /// Number of records of the section
        /// </summary>
        public int SectionRecords { get; set; }
        /// <summary>
        /// Version of the section
        /// </summary>
        public PRIVAREL_Version SectionVersion { get; set; }
        /// <summary>
        /// Size of section tricks
        /// </summary>
        public int TricksSie { get; set; }
        /// <summary>
        /// The tricks of the section
        /// </summary>
        public PRIVAREL_TrickInfo SectionTricks { get; set; }

        /// <summary>
        /// SectionVersion and SectionTricks are created here so that readers can fill them without
        /// null checks.
        /// </summary>
        public PRIVAREL_TOCItem()
        {
            SectionVersion = new PRIVAREL_Version();
            SectionTricks = new PRIVAREL_TrickInfo();
        }
    }
}
