using CustomExceptions.Entities.Publishing.Base;
using System;

namespace CustomExceptions.Entities.Publishing
{
    /// <summary>
    /// Signals that a publishing request for this CYMENEX already exists.
    /// </summary>
    public class PublishingRequestThisCYMENEXAlreadyExistsException : PublishingBaseException
    {
        #region FIELDS

        private string _CYMENEX;

        #endregion FIELDS

        #region CONSTRUCTORS

        public PublishingRequestThisCYMENEXAlreadyExistsException(Exception innerException = null)
            : base(innerException)
        {
        }

        public PublishingRequestThisCYMENEXAlreadyExistsException(string cymenex, Exception innerException = null)
            : base(innerException)
        {
            _CYMENEX = cymenex;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets a CYMENEX that represents master key for the system that throw the exception.
        /// </summary>
        public string CYMENEX => _CYMENEX;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // A null or empty CYMENEX is skipped, so only a real value is written.
            if (!string.IsNullOrEmpty(CYMENEX))
                data.AddCustomData("CYMENEX = " + CYMENEX.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
