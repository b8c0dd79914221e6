using DatabaseManager.Exceptions.Rows.Base;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace DatabaseManager.Exceptions.Rows
{
    /// <summary>
    /// Exception thrown when we could not read from the rows
    /// </summary>
    public class DatabaseManagerFetchRowsException : DatabaseManagerRowsException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerFetchRowsException(Exception innerException) : base(innerException)
        {

        }
    }

    /// <summary>
    /// Database manager exception class thrown when we could not retrieve a row field index from the reader
    /// </summary>
    public class DatabaseManagerGetRowFieldIndexException : DatabaseManagerRowsException
    {
        /// <summary>
        /// The hold field name
        /// </summary>
        private string _FieldName = "";

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="fieldName">Field name trying to get index from</param>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerGetRowFieldIndexException(string fieldName, Exception innerException) : base(innerException)
        {
            _FieldName = fieldName;
        }

        /// <summary>
        /// Field name trying to get the index from
        /// </summary>
        public string FieldName
        {
            get
            {
                return _FieldName;
            }
        }

        /// <summary>
        /// Gets the exception data as a string
        /// </summary>
        /// <returns>Exception attributes</returns>
        public override string ToString()
        {
            ExceptionData D = new ExceptionData(this);

            // FieldName is the name the caller passed in, which may not exist among the columns.
            D.AddCustomData("FieldName = " + FieldName);

            return D.ToString();
        }
    }

    /// <summary>
    /// Exception thrown when the field names could not be retrieved from the reader
    /// </summary>
    public class DatabaseManagerRowsGetFieldNamesException : DatabaseManagerRowsException
    {
        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="innerException">Inner exception</param>
        public DatabaseManagerRowsGetFieldNamesException(Exception innerException) : base(innerException)
        {

        }
    }

    /// <summary>
    /// Database manager exception class thrown when we could not retrieve a value from the rows. This is an error that should never occur
    /// in any working database manager program
    /// </summary>
    public class DatabaseManagerRowsGetValueException : DatabaseManagerRowsException
    {
        /// <summary>
        /// The hold data type
        /// </summary>
        private string _DataType = "";

        /// <summary>
        /// The hold row index
        /// </summary>
        private int _RowIndex = -1;

        /// <summary>
        /// The hold field index
        /// </summary>
        private int _FieldIndex = -1;

        /// <summary>
        /// Constructs the exception with the information passed in
        /// </summary>
        /// <param name="dataType">The type of value we're getting</param>
        /// <param name="rowIndex">The index of the row we're trying to get data from</param>
        /// <param name="fieldIndex">The index of the field we're trying to get data from</param>
        /// <param name="InnerException">The type of exception that was encountered when we could not retrieve this value</param>
        public DatabaseManagerRowsGetValueException(string dataType, int rowIndex, int fieldIndex, Exception InnerException) : base(InnerException)
        {
            _DataType = dataType;
            // RowIndex holds the 1-based CurrentRow at the time of the failure, not a zero-based
            // index into Rows.
            _RowIndex = rowIndex;
            _FieldIndex = fieldIndex;
        }
        /// <summary>
        /// The type of value we're getting
        /// </summary>
        public string DataType
        {
            get
            {
                return _DataType;
            }
        }

        /// <summary>
        /// The index of the row we're trying to get data from
        /// </summary>
        public int RowIndex
        {
            get
            {
                return _RowIndex;
            }
        }

        /// <summary>
        /// The index of the field we're trying to get data from
        /// </summary>
        public int FieldIndex
        {
            get
            {
                return _FieldIndex;
            }
        }

        /// <summary>
        /// Gets the exception data as a string
        /// </summary>
        /// <returns>Exception attributes</returns>
        public override string ToString()
        {
            ExceptionData D = new ExceptionData(this);

            D.AddCustomData("DataType = " + DataType);
            D.AddCustomData("RowIndex = " + RowIndex);
            D.AddCustomData("FieldIndex = " + FieldIndex);

            return D.ToString();
        }
    }
}
