namespace CLIQAPI.Types.Diagnostics
{
    using CLIQAPI.Types.General;

    /// <summary>
    /// Same fields as CLIQAPIElementIdentity plus programming mode, authentication status, device
    /// mode and time zone offset.
    /// </summary>
    public class CLIQAPIElementIdentityExtended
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

        /// <summary>
        /// Gets or sets the programming mode.
        /// </summary>
        public CLIQAPIProgrammingMode ProgrammingMode { get; set; }

        /// <summary>
        /// Gets or sets whether this firmware contains a valid programming code or not.
        /// </summary>
        public CLIQAPIAuthenticationStatus AuthenticationStatus { get; set; }

        /// <summary>
        /// Mode: 0 - disabled(CLIQ disabled). 1 - enabled, A4 or higher (CLIQ normal mode). 32 - enabled, A3 (CLIQ Remote Ready)
        /// </summary>
        public byte Mode { get; set; }

        /// <summary>
        /// Gets or sets the time zone offset. The offset has a range of -24 hours to +24 hours and may be either negative or positive. Absolute value of the time zone offset + daylight saving.
        /// </summary>
        public int TimeZoneOffset { get; set; }
    }
}
