using ZenriTor.Types;
using System;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the header of the file.
    /// </summary>
    public class PRIVAREL_Header
    {
        /// <summary>
        /// Version is created here so that readers can set MajorVersion and MinorVersion without a
        /// null check.
        /// </summary>
        public PRIVAREL_Header()
        {
            Version = new PRIVAREL_Version();
        }

        /// <summary>
        /// File mark. In current format "PRIVAREL"
        /// </summary>
        public String FileMark { get; set; }
        /// <summary>
        /// Software Version
        /// </summary>
        public PRIVAREL_Version Version { get; set; }
        /// <summary>
        /// File creation date/time
        /// </summary>
        public DateTime DateTime { get; set; }
        /// <summary>
        /// File type (backup, browsezoom, sgmi)
        /// </summary>
        public PRIVAREL_FileType FileType { get; set; }
        /// <summary>
        /// Company Code (0 currently)
        /// </summary>
        public Byte CompanyCode { get; set; }
    }
}
