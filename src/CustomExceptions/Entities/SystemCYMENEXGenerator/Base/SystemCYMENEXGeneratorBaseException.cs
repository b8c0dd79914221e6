using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.SystemCYMENEXGenerator.Base
{
  public class SystemCYMENEXGeneratorBaseException : EntityException
  {
    #region Constructors

    /// <summary>
    /// Base for CYMENEX generator errors; innerException has no default, so subclasses must pass it.
    /// </summary>
    public SystemCYMENEXGeneratorBaseException(Exception innerException) : base(innerException)
    {
    }

    #endregion
  }
}
