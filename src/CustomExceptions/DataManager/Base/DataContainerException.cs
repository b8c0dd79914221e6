using System;

namespace CustomExceptions.DataManager.Base
{
    /// <summary>
    /// Common base for data container errors; Message stays empty, the cause is the InnerException.
    /// </summary>
    public class DataContainerException : Exception
    {
        public DataContainerException(Exception innerException) : base(string.Empty, innerException)
        {
        }
    }
}
