namespace DatabaseManager.DBTypes
{
    /// <summary>
    /// Current-state of the database connection
    /// </summary>
    public enum DBConnectionState
    {
        /// <summary>
        /// Default value
        /// </summary>
        Unknown,

        /// <summary>
        /// Connection is closed
        /// </summary>
        Closed,

        /// <summary>
        /// Connection is open
        /// </summary>
        Open,

        /// <summary>
        /// Connection is being established with the server
        /// </summary>
        Connecting,

        /// <summary>
        /// Performing any command on a server
        /// </summary>
        Executing,

        /// <summary>
        /// Fetching one or more rows from a server
        /// </summary>
        Fetching
    }

}
