using CustomExceptions.UIModel.Concurrency.Base;

namespace CustomExceptions.UIModel.Fields
{
    /// <summary>
    /// Exception thrown when there is a concurrency error in the lock chart.
    /// </summary>
    public class ConcurrencyLockChartException : ConcurrencyBaseException
    {
        /// <summary>
        /// Default constructor for the lock chart concurrency exception.
        /// </summary>
        public ConcurrencyLockChartException(System.Exception innerException = null) : base(innerException)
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
