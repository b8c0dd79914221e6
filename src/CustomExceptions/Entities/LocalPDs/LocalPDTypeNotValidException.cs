/*
 * Reports an invalid local PD type byte; the only constructor requires it, and ToString always
 * appends it.
 */
using CustomExceptions.Entities.LocalPDs.Base;
using System;

namespace CustomExceptions.Entities.LocalPDs
{
    public class LocalPDTypeNotValidException : LocalPDsBaseException
    {
        #region FIELDS

        /// <summary>
        /// Every byte value from 0 through 255 counts as real here, because no sentinel exists.
        /// </summary>
        private byte _LocalPDType;

        #endregion FIELDS

        #region CONSTRUCTORS

        public LocalPDTypeNotValidException(byte localPDType, Exception innerException = null)
            : base(innerException)
        {
            _LocalPDType = localPDType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a LocalPDType that represents the localpdtype value that is not valid.
        /// </summary>
        public byte LocalPDType => _LocalPDType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // For a localPDType of 12 the text gains "LocalPDType = 12"; no value is ever skipped.
            data.AddCustomData("LocalPDType = " + LocalPDType.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
