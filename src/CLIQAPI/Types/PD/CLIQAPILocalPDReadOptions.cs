namespace CLIQAPI.Types.PD
{
    using CLIQAPI.Types.Diagnostics;

    /// <summary>
    /// Settings read back from a local PD, plus its element version.
    /// </summary>
    public class CLIQAPILocalPDReadOptions
    {
        /// <summary>
        /// ElementVersion starts non-null because Clone dereferences it.
        /// </summary>
        public CLIQAPILocalPDReadOptions()
        {
            this.ElementVersion = new CLIQAPIElementVersion();
        }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        public CLIQAPILocalPDLanguage Language { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public int Password { get; set; }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        public byte Address { get; set; }

        /// <summary>
        /// Gets or sets the off timeout.
        /// </summary>
        public ushort OffTimeout { get; set; }

        /// <summary>
        /// Gets or sets the backlight time.
        /// </summary>
        public ushort BacklightTime { get; set; }

        /// <summary>
        /// Gets or sets the baud rate.
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// Gets or sets the element version.
        /// </summary>
        public CLIQAPIElementVersion ElementVersion { get; set; }

        /// <summary>
        /// Copy that shares no mutable state with the source, since ElementVersion is cloned too.
        /// </summary>
        public CLIQAPILocalPDReadOptions Clone()
        {
            // Throws NullReferenceException if ElementVersion has been set to null.
            return new CLIQAPILocalPDReadOptions()
            {
                Address = this.Address,
                Language = this.Language,
                Password = this.Password,
                OffTimeout = this.OffTimeout,
                BacklightTime = this.BacklightTime,
                BaudRate = this.BaudRate,
                ElementVersion = this.ElementVersion.Clone()
            };
        }
    }
}
