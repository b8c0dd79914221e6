/*
 * Shared base for installation exceptions; it passes the inner exception unchanged to
 * EntityException so subclasses can be caught together.
 */
using System;

using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Installation.Base
{
    public class InstallationException : EntityException
    {
        #region Constructors

        public InstallationException(Exception innerException) : base(innerException)
        {

        }

        #endregion
    }
}
