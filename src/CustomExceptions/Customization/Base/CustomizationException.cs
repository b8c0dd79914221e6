using System;

namespace CustomExceptions.Customization.Base
{
    /// <summary>
    /// Common base for customization errors (configuration data, default selections, installation
    /// rights, picked fields, setup options); Message stays empty, the cause is the InnerException.
    /// </summary>
    public class CustomizationException : Exception
    {
        public CustomizationException(Exception innerException) : base(string.Empty, innerException)
        {
        }
    }
}
