/*
 * Reports binary data that could not be found, carrying an ID, a company code and a binary type;
 * ToString adds each one that is non-zero to the ExceptionData text.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersBinaryDataNotFoundException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// All three use zero as the unset marker left by the parameterless constructor.
        /// </summary>
        private int _ID;
        private byte _AACompanyCode;
        private byte _ElectronicProductBinaryType;

        #endregion Fields

        public DownloadersBinaryDataNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Argument order differs from field order: the second argument is the binary type and the
        /// third the company code, so swapping them silently swaps the stored values.
        /// </summary>
        public DownloadersBinaryDataNotFoundException(int id, byte electronicProductBinaryType, byte aaCompanyCode, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
            _ElectronicProductBinaryType = electronicProductBinaryType;
        }

        #region Properties

        public int ID
        {
            get
            {
                return _ID;
            }
        }
        public byte AACompanyCode
        {
            get
            {
                return _AACompanyCode;
            }
        }
        public byte ElectronicProductBinaryType
        {
            get
            {
                return _ElectronicProductBinaryType;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Output order is ID, AACompanyCode, ElectronicProductBinaryType regardless of
            // argument order; (5, 2, 0) adds "ID = 5" and "ElectronicProductBinaryType = 2" only.
            if (ID != default(int))
            {
                excData.AddCustomData("ID = " + ID.ToString() + "");
            }
            if (this.AACompanyCode != default(byte))
            {
                excData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString() + "");
            }
            if (ElectronicProductBinaryType != default(byte))
            {
                excData.AddCustomData("ElectronicProductBinaryType = " + ElectronicProductBinaryType.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
