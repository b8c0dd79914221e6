namespace CLIQAPI.Types.Diagnostics
{
    using System;

    /// <summary>
    /// Wafer identity, meaningful only when WaferDataAvailable is true on the downloader
    /// information.
    /// </summary>
    public class CLIQAPIWaferData
    {
        /// <summary>
        /// Gets or sets the sort date.
        /// </summary>
        public DateTime Sort { get; set; }

        /// <summary>
        /// Gets or sets the lot.
        /// </summary>
        public string Lot { get; set; }

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        public byte Number { get; set; }

        /// <summary>
        /// Gets or sets the coordinate x.
        /// </summary>
        public byte CoordinateX { get; set; }

        /// <summary>
        /// Gets or sets the coordinate y.
        /// </summary>
        public byte CoordinateY { get; set; }
    }
}
