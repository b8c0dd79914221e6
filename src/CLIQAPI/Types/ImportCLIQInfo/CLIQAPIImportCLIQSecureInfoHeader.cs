/*
 * Holds the header fields of an import: the source and target system types and CYMENEX, the
 * company code, whether the export is full, and the random modifier and IV byte arrays.
 */
namespace CLIQAPI.Types.ImportCLIQInfo
{
    /// <summary>
    /// Information about the header found in an import CLIQ Cryptomerter File [TD1355].
    /// </summary>
    public class CLIQAPIImportCLIQSecureInfoHeader
    {
        /// <summary>
        /// Starts as a non-full export with zero system types and company and empty CYMENEX
        /// strings; RandomModifier and IV stay null until they are set.
        /// </summary>
        public CLIQAPIImportCLIQSecureInfoHeader()
        {
            this.IsFullExport = false;
            this.FromSystemType = 0;
            this.FromCYMENEX = "";
            this.ToSystemType = 0;
            this.ToCYMENEX = "";
            this.AACompany = 0;
        }

        public bool IsFullExport { get; set; }

        public byte FromSystemType { get; set; }

        public string FromCYMENEX { get; set; }

        public byte ToSystemType { get; set; }

        public string ToCYMENEX { get; set; }

        public byte AACompany { get; set; }

        public byte[] RandomModifier { get; set; }

        public byte[] IV { get; set; }
    }
}
