/*
 * Shared base for IoC loader exceptions; it forwards the inner exception unchanged to
 * IoCException.
 */
using System;

using CustomExceptions.General.IoC.Base;

namespace CustomExceptions.General.IoC.IoCLoader.Base
{
    public class IOCLoaderException : IoCException
    {
        #region Constructors

        public IOCLoaderException(Exception innerException) : base(innerException)
        {

        }

        #endregion
    }
}
