/*
 * Firmware exception keyed by a major version and an installation ID, both integers, whose
 * ToString appends each nonzero value to the ExceptionData report.
 */
using CustomExceptions.Entities.Firmwares.Base;
using System;

namespace CustomExceptions.Entities.Firmwares
{
    public class FirmwaresLastMinorVersionNotFoundException : FirmwareException
    {
        private int _majorVersion;
        private int _idInstallation;

        public FirmwaresLastMinorVersionNotFoundException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// Major version comes first; both are int, so swapped arguments would compile and mislabel
        /// the report.
        /// </summary>
        public FirmwaresLastMinorVersionNotFoundException(int majorVersion, int idInstallation, Exception innerException = null) : base(innerException)
        {
            _majorVersion = majorVersion;
            _idInstallation = idInstallation;
        }

        public int MajorVersion
        {
            get { return _majorVersion; }
        }

        public int IDInstallation
        {
            get { return _idInstallation; }
        }

        public override string ToString()
        {
            ExceptionData sData = new ExceptionData(this);

            // Major version 0 cannot be told from unset and is omitted; version 2 with
            // installation 0 reports only "MajorVersion = 2".
            if (this.MajorVersion != 0)
            {
                sData.AddCustomData("MajorVersion = " + this.MajorVersion.ToString());
            }

            if (this.IDInstallation != 0)
            {
                sData.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }

            return sData.ToString();
        }
    }
}
