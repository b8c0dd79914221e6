/*
 * Carries the raw bytes that a contact-information parse was given; both the bytes and the inner
 * exception are optional.
 */
using CustomExceptions.Entities.Misc.ContactInformation.Base;
using System;

namespace CustomExceptions.Entities.Misc.ContactInformation
{
    public class ContactInformationParsingException : ContactInformationBaseException
    {
        #region FIELDS

        /// <summary>
        /// Holds the same array reference that was passed in, or null when none was given; it is
        /// read back through Bytes.
        /// </summary>
        private byte[] _Data;

        #endregion FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// Both parameters default to null, so new ContactInformationParsingException() leaves the
        /// bytes null.
        /// </summary>
        public ContactInformationParsingException(byte[] bytes = null, Exception innerException = null)
            : base(innerException)
        {
            _Data = bytes;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a Data that represents the value of the error parsing data.
        /// </summary>
        public byte[] Bytes => _Data;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            data.AddCustomData("Data = " + Data.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
