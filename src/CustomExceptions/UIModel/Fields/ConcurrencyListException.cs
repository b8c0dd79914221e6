using CustomExceptions.UIModel.Concurrency.Base;

namespace CustomExceptions.UIModel.Fields
{
    /// <summary>
    /// Exception thrown when there is a concurrency error in a list.
    /// </summary>
    public class ConcurrencyListException : ConcurrencyBaseException
    {
        /// <summary>
        /// Default constructor for the list concurrency exception.
        /// </summary>
        public ConcurrencyListException(System.Exception innerException = null) : base(innerException)
        {
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            // Carries no custom data, so only the header, inner exceptions and stack trace are
            // written.
            return new ExceptionData(this).ToString();
        }
    }
}
