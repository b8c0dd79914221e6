namespace CLIQAPI.Types.SecureDatabase
{
    /// <summary>
    /// The two flags are independent, so both may be true or both false at once.
    /// </summary>
    public class DatabaseStatus
    {
        /// <summary>
        /// Gets or sets the Des.
        /// </summary>
        /// <value>
        /// The Des.
        /// </value>
        public bool DES { get; set; }

        /// <summary>
        /// Gets or sets the aes.
        /// </summary>
        /// <value>
        /// The aes.
        /// </value>
        public bool AES { get; set; }
    }
}
