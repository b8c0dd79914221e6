/*
 * Declares the result-set type returned by command and query execution: a cursor over rows with
 * typed getters by column index, plus a name-to-index lookup that lets it serve as an
 * IDatabaseFieldIndexRetriever. Subclasses keep rows as object arrays in Rows, column names in
 * Fields and the cursor position in CurrentRow, reaching them only through the protected
 * properties. It is IDisposable, so holders should dispose it to release whatever the subclass
 * keeps open.
 */
using System;
using System.Collections.Generic;
using Types;
using DatabaseManager.Interfaces;

namespace DatabaseManager
{
    /// <summary>
    /// SQLServerDBCommand passes instances to IDatabaseFieldIndexer.GenerateFieldIndexes as the
    /// retriever, before any row has been added.
    /// </summary>
    public abstract class DBRows : IDisposable, IDatabaseFieldIndexRetriever
    {
        private List<object[]>                  _Rows = new List<object[]>();
        private List<string>                    _Fields = new List<string>();
        private int                             _CurrentRow;

        public abstract void Dispose();

        public abstract void                    Close();
        public abstract void                    AddRow(object[] row);
        public abstract bool                    HasRows();
        public abstract bool                    HasRows(int numRows);
        public abstract bool                    NextRow();
        public abstract bool                    PreviousRow();
        public abstract int                     CountRows();

        public abstract bool                    Fetch();
        public abstract int                     GetFieldIndex(string fieldName);
        
        public abstract object                  GetObject(int fieldIndex);
        public abstract int                     GetInteger(int fieldIndex);
        public abstract long                    GetLong(int fieldIndex);
        public abstract byte                    GetByte(int fieldIndex);
        public abstract string                  GetString(int fieldIndex);     
        public abstract bool                    GetBoolean(int fieldIndex);
        public abstract byte[]                  GetBytes(int fieldIndex);
        public abstract DateTime                GetDateTime(int fieldIndex);
        public abstract TimeSpan                GetTimeSpan(int fieldIndex);
        public abstract Int16                   GetSmallint(int fieldIndex);
        public abstract Guid                    GetGuid(int fieldIndex);

        public abstract Either<object, Nullable<T>> GetEnum<T>(int fieldIndex) where T : struct;
        public abstract Nullable<DateTime>          GetNullableDateTime(int indexerProgrammingInfoDateTime);

        public abstract Nullable<byte>          GetNullableByte(int index);

        /// <summary>
        /// The backing lists are created once per instance and nothing here reassigns them, so
        /// subclasses change them in place rather than replace them.
        /// </summary>
        protected List<object[]>                Rows { get { return _Rows; } }
        protected List<string>                  Fields { get { return _Fields; } }
        protected int                           CurrentRow { set { _CurrentRow = value; } get { return _CurrentRow; } }

    }
}
