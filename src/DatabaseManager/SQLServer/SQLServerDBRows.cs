using DatabaseManager.Exceptions.Rows;
using DatabaseManager.Exceptions.Rows.Base;
using System;
using System.Data.SqlClient;
using System.Linq;
using Types;

namespace DatabaseManager.SQLServer
{
    /// <summary>
    /// Holds every row of a SqlDataReader in memory. CurrentRow is 1-based: 0 means no row is
    /// selected, and row n is stored at Rows[n - 1].
    /// </summary>
    public class SQLServerDBRows : DBRows
    {
        /// <summary>
        /// Data reader object which retrieves its data from the SQL Server
        /// </summary>
        private SqlDataReader _Reader;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="reader">Data reader which retrieves its data from the SQL Server</param>
        public SQLServerDBRows(SqlDataReader reader)
        {
            // The reader is stored before FetchRecords runs because FetchRecords reads every row
            // from it. Once construction ends, the reader is past its last row.
            _Reader = reader;
            // All rows are loaded here, so CountRows and the navigation methods never touch the
            // reader afterwards. A query that returns many rows is held in memory all at once.
            FetchRecords();  
        }

        /// <summary>
        /// Disposes this object
        /// </summary>
        public override void Dispose()
        {
            // Disposes only the reader. The loaded rows stay readable afterwards.
            _Reader.Dispose();      
        }

        /// <summary>
        /// Closes the SQL Server reader
        /// </summary>
        public override void Close()
        {
            // Closing the reader does not clear Rows, so values already loaded can still be read.
            _Reader.Close(); 
        }

        /// <summary>
        /// Adds a row to the array list
        /// </summary>
        /// <param name="row">Row of data being added</param>
        public override void AddRow(object[] row)
        {
            try
            {
                Rows.Add(row);
                // The first row added selects row 1, so values can be read straight after
                // construction without calling NextRow. Later rows leave the position unchanged.
                if (CurrentRow <= 0)
                {
                    CurrentRow = 1;
                }
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }
        }

        /// <summary>
        /// Checks if there are rows in the reader
        /// </summary>
        /// <returns>True if there are rows. False otherwise</returns>
        public override bool HasRows()
        {
            bool Answer = false;

            try
            {
                // This asks the reader, not the loaded rows. It reports whether the query returned
                // rows even after FetchRecords has consumed them all.
                Answer = _Reader.HasRows;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }

            return Answer;
        }

        /// <summary>
        /// Checks the number of rows in the reader
        /// </summary>
        /// <param name="numRows">Number of rows to check if they are all in the reader</param>
        /// <returns>True if there are the same number of rows as being passed. False otherwise</returns>
        public override bool HasRows(int numRows)
        {
            bool Answer = false;

            try
            {
                // This compares against the rows loaded in memory. With 3 rows loaded, HasRows(3)
                // is true and HasRows(2) is false.
                Answer = Rows.Count == numRows;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets the number of rows currently retrieved
        /// </summary>
        /// <returns>Number of rows</returns>
        public override int CountRows()
        {
            int Answer = -1;

            try
            {
                Answer = Rows.Count;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }

            return Answer;
        }

        /// <summary>
        /// Advances the reader to the next row
        /// </summary>
        /// <returns>True if we've advanced to the next row of records. False otherwise</returns>
        public override bool NextRow()
        {
            bool Answer = false;

            try
            {
                // With 3 rows, NextRow moves 1 to 2 and 2 to 3, then returns false at 3. It never
                // moves past the last loaded row.
                if (CurrentRow >= CountRows())
                {
                    return false;
                }

                CurrentRow += 1;

                Answer = true;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }

            return Answer;
        }

        /// <summary>
        /// Advances the reader to the previous row
        /// </summary>
        /// <returns>True if we've advanced to the previous row of records. False otherwise</returns>
        public override bool PreviousRow()
        {
            bool Answer = false;

            try
            {
                // The position never drops below 1, so PreviousRow cannot land on the unselected
                // state 0.
                if (CurrentRow <= 1)
                {
                    return false;
                }

                CurrentRow -= 1;

                Answer = true;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsException(e);
            }

            return Answer;
        }

        // <summary>
        /// Fetches a row from the reader
        /// </summary>
        /// <returns>True if we've fetched more rows. False otherwise</returns>
        public override bool Fetch()
        {
            bool Answer = false;

            try
            {
                // Read goes to the reader, but FetchRecords has already consumed every row. Each
                // true result raises CurrentRow without adding a row to Rows.
                Answer = _Reader.Read();

                if (Answer)
                {
                    CurrentRow += 1;
                }
            }
            catch (Exception e)
            {
                throw new DatabaseManagerFetchRowsException(e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets the index of the column from its name
        /// </summary>
        /// <param name="fieldName">Field name to get its 0-based index from</param>
        /// <returns>0-based index of the field. -1 if not found</returns>
        public override int GetFieldIndex(string fieldName)
        {
            try
            {
                // Field names are loaded on first use and cached. GetFieldNames reads them from
                // the reader's schema, which stays available after the rows have been read.
                if (Fields.Count == 0)
                {
                    GetFieldNames();
                }

                // The lookup uses List.IndexOf, so it is exact and case-sensitive, returns -1 for
                // an unknown name, and returns the first match when two columns share a name.
                return Fields.IndexOf(fieldName);
            }
            catch (DatabaseManagerRowsGetFieldNamesException e)
            {
                // A field-name failure is passed on unchanged instead of being wrapped in the
                // field-index exception.
                throw e;
            }
            catch (Exception e)
            {
                throw new DatabaseManagerGetRowFieldIndexException(fieldName, e);
            }
        }

        /// <summary>
        /// Gets an object from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Object from the reader</returns>
        public override object GetObject(int fieldIndex)
        {
            object Answer;

            try
            {
                // If CurrentRow is 0 (no rows loaded), the index is -1 and the failure is reported
                // as a get-value exception.
                Answer = Rows[CurrentRow - 1][fieldIndex];
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Object", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a short from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Short from the reader</returns>
        public override System.Int16 GetSmallint(int fieldIndex)
        {
            System.Int16 Answer;

            try
            {
                // Unboxing needs the stored type to be exactly Int16. A DBNull or any other
                // numeric type throws an invalid cast, which is wrapped below.
                Answer = (System.Int16)Rows[CurrentRow - 1][fieldIndex];

            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Smallint", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets an integer from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Integer from the reader</returns>
        public override System.Int32 GetInteger(int fieldIndex)
        {
            System.Int32 Answer;

            try
            {
                // Unboxing needs an exact Int32. A bigint, smallint or DBNull column fails here
                // rather than being converted.
                Answer = (System.Int32)Rows[CurrentRow - 1][fieldIndex];

            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Integer", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a long from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Long from the reader</returns>
        public override System.Int64 GetLong(int fieldIndex)
        {
            System.Int64 Answer;

            try
            {
                Answer = (System.Int64)Rows[CurrentRow - 1][fieldIndex];
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Long", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a byte from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Byte value from the reader</returns>
        public override System.Byte GetByte(int fieldIndex)
        {
            System.Byte Answer;

            try
            {
                Answer = (System.Byte)Rows[CurrentRow - 1][fieldIndex];

            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Byte", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a string from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>String from reader without trailing spaces</returns>
        public override System.String GetString(int fieldIndex)
        {
            System.String Answer;

            try
            {
                // A database null comes back as an empty string, so callers cannot tell null apart
                // from an empty value.
                if (DBNull.Value == Rows[CurrentRow - 1][fieldIndex])
                {
                    return "";
                }

                // TrimEnd removes trailing whitespace, such as the padding of fixed-width char
                // columns. A non-string value fails the cast.
                Answer = ((System.String)GetRawValue(fieldIndex)).TrimEnd();
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("String", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets the raw value of an object. This routine is required by the generic enums
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Object value</returns>
        private object GetRawValue(int fieldIndex)
        {
            // Returns the stored value without checking for null or converting it. GetEnum uses it
            // as the fallback when a value does not parse.
            return Rows[CurrentRow - 1][fieldIndex];
        }

        /// <summary>
        /// Gets a boolean from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>True or false</returns>
        public override System.Boolean GetBoolean(int fieldIndex)
        {
            System.Boolean Answer;

            try
            {
                // Convert.ToBoolean accepts numbers and the strings "True" or "False". A DBNull
                // value throws, which is wrapped below.
                Answer = Convert.ToBoolean(Rows[CurrentRow - 1][fieldIndex]);
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Bool", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets an array of bytes from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Array of bytes. Null if the value is null in the database</returns>
        public override System.Byte[] GetBytes(int fieldIndex)
        {
            Byte[] Answer;

            try
            {
                if (DBNull.Value == Rows[CurrentRow - 1][fieldIndex])
                {
                    return null;
                }

                Answer = (Byte[])Rows[CurrentRow - 1][fieldIndex];
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Byte[]", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a date and time from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Date and time from the reader</returns>
        public override System.DateTime GetDateTime(int fieldIndex)
        {
            System.DateTime Answer;

            try
            {
                if (DBNull.Value == Rows[CurrentRow - 1][fieldIndex])
                {
                    return System.DateTime.MinValue;
                }

                Answer = (System.DateTime)Rows[CurrentRow - 1][fieldIndex];

                // A stored value of 1900-01-01 00:00 is reported as MinValue, the same result as a
                // database null.
                if (Answer == new DateTime(1900, 1, 1, 0, 0, 0))
                {
                    return System.DateTime.MinValue;
                }
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("DateTime", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets a nullable DateTime from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Nullable date time</returns>
        public override DateTime? GetNullableDateTime(int fieldIndex)
        {
            return GetNullable<DateTime>(fieldIndex);
        }

        /// <summary>
        /// Gets a nullable byte from the reader
        /// </summary>
        /// <param name="index">Field index (column index) of the row being fetched</param>
        /// <returns>Nullable binary</returns>
        public override byte? GetNullableByte(int index)
        {
            return GetNullable<System.Byte>(index);
        }

        /// <summary>
        /// Gets a nullable type of type T
        /// </summary>
        /// <typeparam name="T">Type of nullable</typeparam>
        /// <param name="index">Field index (column index) of the row being fetched</param>
        /// <returns>Nullable T</returns>
        private Nullable<T> GetNullable<T>(int index) where T : struct
        {
            object Value;
            Nullable<T> NullableValue;

            try
            {
                Value = Rows[CurrentRow - 1][index];

                if (DBNull.Value == Value)
                {
                    NullableValue = null;
                }
                else
                {
                    // Unboxing needs the stored value to be exactly T. For example, an int column
                    // read as byte? fails.
                    NullableValue = new Nullable<T>((T)Value);
                }
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException(typeof(Nullable<T>).Name, CurrentRow, index, e);
            }

            return NullableValue;
        }

        /// <summary>
        /// Gets a time span from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Time span</returns>
        public override System.TimeSpan GetTimeSpan(int fieldIndex)
        {
            try
            {
                if (DBNull.Value == Rows[CurrentRow - 1][fieldIndex])
                {
                    // A database null is reported as TimeSpan.MinValue rather than as zero.
                    return System.TimeSpan.MinValue;
                }

                return (System.TimeSpan)Rows[CurrentRow - 1][fieldIndex];
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("TimeSpan", CurrentRow, fieldIndex, e);
            }
        }

        /// <summary>
        /// Gets a GUID from the reader
        /// </summary>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>GUID</returns>
        public override System.Guid GetGuid(int fieldIndex)
        {
            Guid Answer;

            try
            {
                if (DBNull.Value == Rows[CurrentRow - 1][fieldIndex])
                {
                    // A database null is reported as Guid.Empty, which is indistinguishable from a
                    // stored all-zero GUID.
                    return Guid.Empty;
                }

                Answer = (System.Guid)Rows[CurrentRow - 1][fieldIndex];
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetValueException("Guid", CurrentRow, fieldIndex, e);
            }

            return Answer;
        }

        /// <summary>
        /// Gets an enum based on its value
        /// </summary>
        /// <typeparam name="T">Type of enum to get value from</typeparam>
        /// <param name="fieldIndex">Field index (column index) of the row being fetched</param>
        /// <returns>Null, raw value, or not-null generic</returns>
        public override Either<object, T?> GetEnum<T>(int fieldIndex)
        {
            string Value;

            Value = GetString(fieldIndex);

            // The match ignores case. Enum.TryParse also accepts numeric text, so "2" parses even
            // when no member has that value.
            bool Parsed = Enum.TryParse(Value, true, out T result);

            // Parsed text gives the enum value. Empty or whitespace text, which includes a
            // database null, gives a null T?. Any other text falls through to the raw object.
            if (Parsed || string.IsNullOrWhiteSpace(Value))
            {
                return Parsed ? new T?(result) : null;
            }

            return GetRawValue(fieldIndex);
        }
        
        /// <summary>
        /// Gets field names for queries
        /// </summary>
        private void GetFieldNames()
        {
            string FieldName;

            try
            {
                int NumFields = _Reader.FieldCount;
                for (int i = 0; i < NumFields; i++)
                {
                    FieldName = _Reader.GetName(i);
                    Fields.Add(FieldName);
                }
            }
            catch (Exception e)
            {
                throw new DatabaseManagerRowsGetFieldNamesException(e);
            }
        }

        /// <summary>
        /// Fetches all the records from the reader
        /// </summary>
        private void FetchRecords()
        {
            int NumRows = 0;

            int NumFields = _Reader.FieldCount;
            // Each row is copied into its own array, so later reads do not depend on the reader. A
            // row with the same field count is allocated for every record.
            while (_Reader.Read())
            {
                var row = new object[NumFields];
                _Reader.GetValues(row);
                AddRow(row);
                NumRows += 1;
            }
        }
    }
}
