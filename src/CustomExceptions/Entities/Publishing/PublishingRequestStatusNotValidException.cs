/*
 * Reports an invalid publishing request status byte, which ToString appends to the ExceptionData
 * text with no check.
 */
using CustomExceptions.Entities.Publishing.Base;
using System;

namespace CustomExceptions.Entities.Publishing
{
    public class PublishingRequestStatusNotValidException : PublishingBaseException
    {
        #region FIELDS

        /// <summary>
        /// Defaults to 0 when the parameterless constructor is used.
        /// </summary>
        private byte _PublishingStatus;

        #endregion FIELDS

        #region CONSTRUCTORS

        public PublishingRequestStatusNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public PublishingRequestStatusNotValidException(byte publishingStatus, Exception innerException = null)
            : base(innerException)
        {
            _PublishingStatus = publishingStatus;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a PublishingStatus that represents the status of a publishing request not valid.
        /// </summary>
        public byte PublishingStatus => _PublishingStatus;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Because 0 is not filtered, a parameterless instance still reports "PublishingStatus
            // = 0", the same as a real status of 0; a status of 6 gives "PublishingStatus = 6".
            data.AddCustomData("PublishingStatus = " + PublishingStatus.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
