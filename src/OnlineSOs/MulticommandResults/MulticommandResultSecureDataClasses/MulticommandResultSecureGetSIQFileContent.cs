namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    /// <summary>
    /// Result of fetching SIQ file content. No defaults are set, so CYMENEX and SecretData are null
    /// until assigned.
    /// </summary>
    public class MulticommandResultSecureGetSIQFileContent
    {
        public MulticommandResultSecureGetSIQFileContent()
        {
        }

        public string CYMENEX { get; set; }
        public byte[] SecretData { get; set; }
    }
}
