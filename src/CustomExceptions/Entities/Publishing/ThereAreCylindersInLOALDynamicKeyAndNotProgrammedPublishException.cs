using CustomExceptions.Entities.Publishing.Base;
using System;

namespace CustomExceptions.Entities.Publishing
{
    /// <summary>
    /// Publishing error tied to an CYMENEX value; the CYMENEX is optional and stays null when the
    /// parameterless constructor is used.
    /// </summary>
    public class ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException : PublishingBaseException
    {
        #region FIELDS

        private string _CYMENEX;

        #endregion FIELDS

        #region CONSTRUCTORS

        public ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException(Exception innerException = null)
            : base(innerException)
        {
        }

        public ThereAreCylindersInLOALDynamicKeyAndNotProgrammedPublishException(string cymenex, Exception innerException = null)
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

            // A null or empty CYMENEX is left out of the diagnostic text entirely.
            if (!string.IsNullOrEmpty(CYMENEX))
                data.AddCustomData("CYMENEX = " + CYMENEX.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
