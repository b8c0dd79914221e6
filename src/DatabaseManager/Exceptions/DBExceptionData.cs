using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DatabaseManager.Exceptions
{
    /// <summary>
    /// Exception thrown when we search for a user name in an sql server but could not find it
    /// </summary>
    public class DatabaseManagerUsernameNotExistsException : Base.DatabaseManagerException
    {
        /// <summary>
        /// The hold username
        /// </summary>
        private string _Username = "";

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="username">Username being searched for but not found</param>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerUsernameNotExistsException(string username, Exception innerException) : base(innerException)
        {
            _Username = username;
        }

        /// <summary>
        /// Username being searched for but not found
        /// </summary>
        public string Username
        {
            get
            {
                return _Username;
            }
        }

        /// <summary>
        /// Gets the exception data as a string
        /// </summary>
        /// <returns>Exception attributes</returns>
        public override string ToString()
        {
            // The header with type, message and stack trace comes first, then the custom data
            // lines.
            ExceptionData D = new ExceptionData(this);

            D.AddCustomData("Username = " + Username);

            return D.ToString();
        }
    }

    /// <summary>
    /// Exception thrown when we search for a database but could not find it
    /// </summary>
    public class DatabaseManagerExistsDatabaseException : Base.DatabaseManagerException
    {
        /// <summary>
        /// The hold database name
        /// </summary>
        private string _DatabaseName = "";

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="databaseName">Database name being searched for but not found</param>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerExistsDatabaseException(string databaseName, Exception innerException) : base(innerException)
        {
            _DatabaseName = databaseName;
        }

        /// <summary>
        /// Database name being searched for but not found
        /// </summary>
        public string DatabaseName
        {
            get
            {
                return _DatabaseName;
            }
        }

        /// <summary>
        /// Gets the exception data as a string
        /// </summary>
        /// <returns>Exception attributes</returns>
        public override string ToString()
        {
            ExceptionData D = new ExceptionData(this);

            D.AddCustomData("DatabaseName = " + DatabaseName);

            return D.ToString();
        }
    }

    /// <summary>
    /// Exception thrown when the table names could not be retrieved
    /// </summary>
    public class DatabaseManagerRetrieveTableNamesException : Base.DatabaseManagerException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerRetrieveTableNamesException(Exception innerException) : base(innerException)
        {
        }
    }

    /// <summary>
    /// Extracts data from an exception
    /// </summary>
    public class ExceptionData
    {
        /// <summary>
        /// Whether a header describing custom data has already been added
        /// </summary>
        private bool _CustomDataHeaderAdded;

        /// <summary>
        /// String builder object
        /// </summary>
        private StringBuilder _Text = new StringBuilder();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="e">Exception object that will contain exception data</param>
        public ExceptionData(Exception e)
        {
            GenerateHeader(e);
        }

        /// <summary>
        /// Adds custom data to the exception
        /// </summary>
        /// <param name="data">Data being added</param>
        public void AddCustomData(string data)
        {
            // The custom data header is written once, before the first line added. Lines added
            // after that go straight below it.
            if (!_CustomDataHeaderAdded)
            {
                _Text.AppendLine("***** Custom Data *****");
            }

            _CustomDataHeaderAdded = true;
            _Text.AppendLine(data);
        }

        /// <summary>
        /// Gets the exception data
        /// </summary>
        /// <returns>Exception data</returns>
        public override string ToString()
        {
            return _Text.ToString();
        }

        /// <summary>
        /// Adds the header for exceptions
        /// </summary>
        /// <param name="e">Exception data</param>
        private void GenerateHeader(Exception e)
        {
            _Text.AppendLine("Full name: " + e.GetType().FullName);
            _Text.AppendLine("Message: " + e.Message);
            // StackTrace is null until the exception has been thrown, which leaves this line
            // empty.
            _Text.AppendLine("Stack Trace: " + e.StackTrace);
        } 
    }
}
