namespace CLIQAPI.Types.Diagnostics
{
    using CLIQAPI.Types.General;

    /// <summary>
    /// Basic identity of a programmed element. CLIQAPIElementIdentityExtended repeats these fields
    /// and adds more.
    /// </summary>
    public class CLIQAPIElementIdentity
    {
        /// <summary>
        /// Gets or sets the AACompany.
        /// </summary>
        public CLIQAPIAACompany AACompany { get; set; }

        /// <summary>
        /// Gets or sets the programming CYMENEX.
        /// </summary>
        public string CYMENEX { get; set; }

        /// <summary>
        /// Gets or sets the FCode.
        /// </summary>
        public CLIQAPIFCode FCode { get; set; }

        /// <summary>
        /// Gets or sets the programming group.
        /// </summary>
        public int Group { get; set; }

        /// <summary>
        /// Gets or sets the programming UID.
        /// </summary>
        public int UID { get; set; }
    }
}
