namespace CLIQAPI.Types.Publishing
{
    /// <summary>
    /// Struct CLIQAPIPublishingSecretData
    /// </summary>
    public class CLIQAPIPublishingSecretData
    {
        /// <summary>
        /// Both values are stored as passed: no null check, and the array is kept by reference, not
        /// copied.
        /// </summary>
        public CLIQAPIPublishingSecretData(string cymenex, byte[] secretData)
        {
            this.CYMENEXPublished = cymenex;
            this.SecretData = secretData;
        }

        /// <summary>
        /// Field CYMENEXPublished
        /// </summary>
        public string CYMENEXPublished { get; set; }

        /// <summary>
        /// Field SecretData
        /// </summary>
        public byte[] SecretData { get; set; }
    }
}
