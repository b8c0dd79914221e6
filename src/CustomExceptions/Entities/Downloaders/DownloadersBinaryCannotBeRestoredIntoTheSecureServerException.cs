/*
 * Records a downloader ID, a company code and a binary type for a downloader exception, and prints
 * them through ExceptionData instead of the default Exception text. Both constructors pass the
 * optional inner exception to DownloaderException, and only the second one stores the three
 * values.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersBinaryCannotBeRestoredIntoTheSecureServerException : DownloaderException
    {
        private int _ID ;
        private byte _BinaryType ;
        private byte _AACompanyCode ;

        public DownloadersBinaryCannotBeRestoredIntoTheSecureServerException(Exception innerException = null) : base(innerException) { }

        /// <summary>
        /// The arguments come in the order id, company code, binary type, which is not the order of
        /// the fields above.
        /// </summary>
        public DownloadersBinaryCannotBeRestoredIntoTheSecureServerException(int id, byte aaCompanyCode, byte binaryType, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
            _BinaryType = binaryType;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }
        public byte BinaryType { get { return _BinaryType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID is skipped at 0, but the two byte fields are skipped only at 255. Because the
            // parameterless constructor leaves all three fields at 0, its text shows AACompanyCode
            // and BinaryType as 0 and has no ID.
            if (ID != 0)
            {
                eD.AddCustomData("ID = " + ID.ToString());
            }

            if (AACompanyCode != 255)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            if (BinaryType != 255)
            {
                eD.AddCustomData("BinaryType = " + BinaryType.ToString());
            }

            return eD.ToString();
        }
    }
}
