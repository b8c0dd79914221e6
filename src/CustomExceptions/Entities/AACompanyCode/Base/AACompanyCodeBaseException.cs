/*
 * Common base for AACompanyCode exceptions; its one constructor only passes the inner exception,
 * possibly null, on to EntityException.
 */
using System;

using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.AACompanyCode.Base
{
    public class AACompanyCodeBaseException : EntityException
    {
        #region Constructors

        public AACompanyCodeBaseException(Exception innerException) : base(innerException)
        {

        }

        #endregion
    }
}
