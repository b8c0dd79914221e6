namespace CLIQAPI.Types.ImportCLIQInfo
{
    public class CLIQAPIImportCLIQSecureInformationSystemInformation
    {
        /// <summary>
        /// Unlike the other import types, this sets no defaults: the CYMENEX and every key array start
        /// null.
        /// </summary>
        public CLIQAPIImportCLIQSecureInformationSystemInformation()
        {
        }

        public string CYMENEX { get; set; }

        public byte SystemType { get; set; }

        public byte[] KdesAA { get; set; }

        public byte[] Kdm { get; set; }

        public byte[] kdesc { get; set; }

        public byte[] kdes { get; set; }
    }
}
