/*
 * Base for UI service exceptions. It only forwards a required inner exception to
 * ServicesBaseException.
 */
using CustomExceptions.Services.Base;
using System;

namespace CustomExceptions.Services.UI.Base
{
    public class UIBaseException : ServicesBaseException

    {
        #region Constructors
        public UIBaseException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
