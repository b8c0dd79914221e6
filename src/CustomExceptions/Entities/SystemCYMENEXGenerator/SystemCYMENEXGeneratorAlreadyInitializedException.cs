/*
 * Exception signalling that the CYMENEX generator was already initialized; it adds no data, so
 * ToString is the inherited one.
 */
using System;
using CustomExceptions.Entities.SystemCYMENEXGenerator.Base;

namespace CustomExceptions.Entities.SystemCYMENEXGenerator
{
  public class SystemCYMENEXGeneratorAlreadyInitializedException : SystemCYMENEXGeneratorBaseException
  {
    #region Constructors

    public SystemCYMENEXGeneratorAlreadyInitializedException(Exception innerException = null) : base(innerException)
    {
    }

    #endregion
  }
}
