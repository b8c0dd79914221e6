using CustomExceptions.UIModel.Base;
using System;

namespace CustomExceptions.UIModel.OpenedSystemsCollection.Base
{
    /// <summary>
    /// Base exception for all opened systems collection exceptions
    /// </summary>
    public class OpenedSystemsCollectionBaseException : UIModelBaseException
    {
        /// <summary>
        /// The inner exception is required here but may be null.
        /// </summary>
        public OpenedSystemsCollectionBaseException(System.Exception innerException) : base(innerException)
        {

        }
    }
}
