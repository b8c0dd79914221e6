namespace CLIQAPI.Types.SecureDatabase
{
    /// <summary>
    /// Encryption method used by the database.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// DES
        /// </summary>
        DES,

        /// <summary>
        /// AES
        /// </summary>
        AES
    }
}
