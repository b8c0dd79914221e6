using DatabaseManager.Exceptions.Base;
using System;

namespace DatabaseManager.Exceptions.Commands
{
    /// <summary>
    /// Database manager exception thrown when a command output value could not be converted to another type in the database manager
    /// </summary>
    public class DatabaseManagerCommandOutParameterValueConversion : Base.DatabaseManagerCommandException
    {
        /// <summary>
        /// The hold value
        /// </summary>
        private object _Value;

        /// <summary>
        /// The hold to type
        /// </summary>
        private string _ToType = "";

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="toType">Type being converted to</param>
        /// <param name="value">Value being converted</param>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCommandOutParameterValueConversion(string toType, object value, Exception innerException) : base(innerException)
        {
            _ToType = toType;
            // The value is kept as an object and shown through string concatenation in ToString,
            // so a null value appears as empty.
            _Value = value;
        }

        /// <summary>
        /// Type being converted to
        /// </summary>
        public string ToType
        {
            get
            {
                return _ToType;
            }
        }

        /// <summary>
        /// Value being converted
        /// </summary>
        public object Value
        {
            get
            {
                return _Value;
            }
        }

        /// <summary>
        /// Gets the exception data as a string
        /// </summary>
        /// <returns>Exception attributes</returns>
        public override string ToString()
        {
            ExceptionData D = new ExceptionData(this);

            D.AddCustomData("ToType = " + ToType);
            // String concatenation calls the value's ToString. A null value adds nothing after
            // "Value = ".
            D.AddCustomData("Value = " + Value);

            return D.ToString();
        }
    }

    /// <summary>
    /// Exception thrown when an input/output command object could not be created
    /// </summary>
    public class DatabaseManagerCreateCommandException : Base.DatabaseManagerCommandException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerCreateCommandException(Exception innerException) : base(innerException)
        {

        }
    }

    /// <summary>
    /// Exception thrown when an input/output command object could not be executed for some reason
    /// </summary>
    public class DatabaseManagerExecuteCommandException : Base.DatabaseManagerCommandException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerExecuteCommandException(Exception innerException) : base(innerException)
        {

        }
    }
}
