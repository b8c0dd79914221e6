namespace CLIQAPI.Types.Diagnostics
{
    using CLIQAPI.Types.General;
    using System;

    /// <summary>
    /// Struct CLIQAPIElementVersion [TD1395].
    /// </summary>
    public class CLIQAPIElementVersion
    {
        /// <summary>
        /// Field FwFCode represents a 2-byte field [TD0323].
        /// </summary>
        public CLIQAPIFCode FwFCode { get; set; }

        /// <summary>
        /// Field FwAACode represents a 1-byte field [TD0322].
        /// </summary>
        public CLIQAPIAACompany FwAACode { get; set; }

        /// <summary>
        /// Field FwFlavorCode represents a 2-byte field [TD0326].
        /// </summary>
        public ushort FwFlavorCode { get; set; }

        /// <summary>
        /// Field FwVersionMajor represents a 1-byte field [TD0324].
        /// </summary>
        public byte FwVersionMajor { get; set; }

        /// <summary>
        /// Field FwVersionMinor represents a 1-byte field [TD0325].
        /// </summary>
        public byte FwVersionMinor { get; set; }

        /// <summary>
        /// Field FwVersionStamp represents a 2-byte field [TD0326].
        /// </summary>
        public ushort FwVersionStamp { get; set; }

        /// <summary>
        /// Field BoardNumber represents a 2-byte field [TD0329].
        /// </summary>
        public ushort BoardNumber { get; set; }

        /// <summary>
        /// Field BoardVersion represents a 1-byte field [TD0330].
        /// </summary>
        public byte BoardVersion { get; set; }

        /// <summary>
        /// Field BoardVersionChar represents a 1-byte field [TD0331].
        /// </summary>
        public char BoardVersionChar { get; set; }

        /// <summary>
        /// Field Manufacturer represents a 1-byte field [TD0332].
        /// </summary>
        public byte Manufacturer { get; set; }

        /// <summary>
        /// Field CVCode represents a 1-byte field [TD0333].
        /// </summary>
        public byte CVCode { get; set; }

        /// <summary>
        /// Field CACode represents a 1-byte field [TD0334].
        /// </summary>
        public byte CACode { get; set; }

        /// <summary>
        /// Field BoardTestDateStamp represents a 4-byte field [TD0335].
        /// </summary>
        public DateTime BoardTestDateStamp { get; set; }

        /// <summary>
        /// Field HwData represents a 1-byte field [TD0336].
        /// </summary>
        public ushort HwData { get; set; }

        /// <summary>
        /// Field ASICVersion represents a 1-byte field [TD0337].
        /// </summary>
        public byte ASICVersion { get; set; }

        /// <summary>
        /// Field SerialNumber represents a 3-byte field [TD0338].
        /// </summary>
        public uint SerialNumber { get; set; }

        /// <summary>
        /// Memberwise copy. Add any new property here too, or clones will silently get its default
        /// value.
        /// </summary>
        public CLIQAPIElementVersion Clone()
        {
            return new CLIQAPIElementVersion()
            {
                ASICVersion = this.ASICVersion,
                FwFCode = this.FwFCode,
                FwAACode = this.FwAACode,
                FwFlavorCode = this.FwFlavorCode,
                FwVersionMajor = this.FwVersionMajor,
                FwVersionMinor = this.FwVersionMinor,
                FwVersionStamp = this.FwVersionStamp,
                BoardNumber = this.BoardNumber,
                BoardVersion = this.BoardVersion,
                BoardVersionChar = this.BoardVersionChar,
                Manufacturer = this.Manufacturer,
                CVCode = this.CVCode,
                CACode = this.CACode,
                BoardTestDateStamp = this.BoardTestDateStamp,
                HwData = this.HwData,
                SerialNumber = this.SerialNumber
            };
        }
    }
}
