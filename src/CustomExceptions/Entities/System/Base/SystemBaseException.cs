/*
 * Base for system entity errors; subclasses pass their optional inner exception through its single
 * required parameter.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.System.Base
{
  public class SystemBaseException : EntityException
  {
    #region Constructors

    public SystemBaseException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
