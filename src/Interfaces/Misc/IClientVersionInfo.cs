namespace Interfaces.Misc
{
    /// <summary>
    /// Wapper that describes the ClientVersionInfo.
    /// </summary>
    public interface IClientVersionInfo
    {
        /// <summary>
        /// Gets or sets the major version.
        /// </summary>
        /// <value>The major version.</value>
        int Major { get; set; }

        /// <summary>
        /// Gets or sets the minor version.
        /// </summary>
        /// <value>The minor version.</value>
        int Minor { get; set; }

        /// <summary>
        /// Gets or sets the build version.
        /// </summary>
        /// <value>The build version.</value>
        int Build { get; set; }

        /// <summary>
        /// Gets or sets the revision version.
        /// </summary>
        /// <value>The revision version.</value>
        int Revision { get; set; }

        ///<summary>
        ///Gets or sets the downdload URL.
        ///</summary>
        string URL { get; set; }
    }
}
