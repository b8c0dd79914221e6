using System.Text;

namespace CustomExceptions
{
    /// <summary>
    /// Data exception for debug log
    /// </summary>
    public class ExceptionData
    {
        /// <summary>
        /// Set by the first AddCustomData call so the "Custom Data" banner is written once, however
        /// many values follow.
        /// </summary>
        private bool _CustomDataHeaderAdded;
        private StringBuilder _Text = new StringBuilder();

        /// <summary>
        /// Default constructor for exception data
        /// </summary>
        /// <param name="e">Exception</param>
        public ExceptionData(System.Exception e)
        {
            // The header is written at construction, so custom data added later always follows the
            // stack trace.
            GenerateHeader(e);
        }

        /// <summary>
        /// Adds custom data to string to tag the exception
        /// </summary>
        /// <param name="data">Data</param>
        public void AddCustomData(string data)
        {
            if (!_CustomDataHeaderAdded)
                _Text.AppendLine("***** Custom Data *****");
            _CustomDataHeaderAdded = true;
            _Text.AppendLine(data);
        }

        /// <summary>
        /// Builds the string with all the previous data and the called exception data
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            return _Text.ToString();
        }

        /// <summary>
        /// Generates exception header data
        /// </summary>
        /// <param name="e">Exception</param>
        private void GenerateHeader(System.Exception e)
        {
            _Text.AppendLine("Full name: " + e.GetType().FullName);
            _Text.AppendLine("Message: " + e.Message);
            // Inner exceptions are written between the message and the stack trace.
            Append(e.InnerException);
            _Text.AppendLine("Stack Trace: " + e.StackTrace);
        }

        /// <summary>
        /// Adds all the inner exceptions recursively
        /// </summary>
        /// <param name="inner">Exception</param>
        private void Append(System.Exception inner)
        {
            var e = inner;
            // At most three levels of the inner chain are written; deeper ones are dropped, and a
            // null inner writes nothing.
            for (var i = 0; e != null && i < 3; e = e.InnerException, i++)
            {
                // Formatting the exception calls its own ToString, so each printed inner exception
                // also carries its own inner chain.
                _Text.AppendLine(string.Format("InnerException: {0}", e));
            }
        }
    }
}
