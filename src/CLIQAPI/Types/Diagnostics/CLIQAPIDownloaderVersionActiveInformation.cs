namespace CLIQAPI.Types.Diagnostics
{
    using CLIQAPI.Types.General;

    /// <summary>
    /// Struct CLIQAPIDownloaderVersionActiveInformation
    /// </summary>
    public class CLIQAPIDownloaderVersionActiveInformation
    {
        /// <summary>
        /// Field DownloaderKey
        /// </summary>
        public ushort DownloaderKey { get; set; }

        /// <summary>
        /// Field ASICVersion
        /// </summary>
        public byte ASICVersion { get; set; }

        /// <summary>
        /// Field ActiveApplicationType
        /// </summary>
        public CLIQAPIActiveApplicationType ActiveApplicationType { get; set; }

        /// <summary>
        /// Field ApplicationVersion
        /// </summary>
        public ushort ApplicationVersion { get; set; }

        /// <summary>
        /// Field FCode
        /// </summary>
        public CLIQAPIFCode FCode { get; set; }

        /// <summary>
        /// Field SerialNo
        /// </summary>
        public int SerialNo { get; set; }

        /// <summary>
        /// Field MajorVersion
        /// </summary>
        public byte MajorVersion { get; set; }

        /// <summary>
        /// Field MinorVersion
        /// </summary>
        public byte MinorVersion { get; set; }

        /// <summary>
        /// Field Build
        /// </summary>
        public int Build { get; set; }

        /// <summary>
        /// Field WaferDataAvailable
        /// </summary>
        public bool WaferDataAvailable { get; set; }

        /// <summary>
        /// Field WaferData
        /// </summary>
        public CLIQAPIWaferData WaferData { get; set; }
    }
}
