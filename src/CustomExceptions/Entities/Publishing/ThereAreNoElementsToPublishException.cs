using CustomExceptions.Entities.Publishing.Base;
using System;

namespace CustomExceptions.Entities.Publishing
{
    /// <summary>
    /// Signals that a publishing request has nothing to publish; it optionally carries the CYMENEX
    /// involved.
    /// </summary>
    public class ThereAreNoElementsToPublishException : PublishingBaseException
    {
        #region FIELDS

        private string _CYMENEX;

        #endregion FIELDS

        #region CONSTRUCTORS

        public ThereAreNoElementsToPublishException(Exception innerException = null)
            : base(innerException)
        {
        }

        public ThereAreNoElementsToPublishException(string cymenex, Exception innerException = null)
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

            // The CYMENEX is added only when non-empty, so the parameterless constructor yields the
            // base text alone.
            if (!string.IsNullOrEmpty(CYMENEX))
                data.AddCustomData("CYMENEX = " + CYMENEX.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
