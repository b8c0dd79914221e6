/*
 * Shared base for version exceptions; it forwards the inner exception unchanged to
 * EntityException.
 */
using System;

using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Versions.Base
{
    public class VersionsException : EntityException
    {
        #region Constructors

        public VersionsException(Exception innerException) : base(innerException)
        {

        }

        #endregion
    }
}
