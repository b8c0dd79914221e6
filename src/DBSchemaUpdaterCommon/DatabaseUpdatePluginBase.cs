/*
 * Base for one database schema update. Subclasses supply ID, Description, SchemaVersion and
 * ApplyUpdate, and ApplyUpdateAsync runs that update and then records it in the schema-updates
 * table inside one transaction scope. Applied and AppliedDateTime raise PropertyChanged only when
 * their value changes.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using CLIQAPIUtils.Transactions;
using Interfaces.ClassFactory;

namespace DBSchemaUpdaterCommon
{
    public class DatabaseUpdatePluginBase : INotifyPropertyChanged
    {
        // OVERRIDES 

        public virtual Guid ID
        {
            get { return default(Guid); }
        }

        public virtual string Description
        {
            get { return null; }
        }

        public virtual int SchemaVersion
        {
            get { return 0; }
        }

        // INTERNAL
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool _Applied;
        public bool Applied
        {
            get { return _Applied; }
            set
            {
                if (_Applied != value)
                {
                    _Applied = value;
                    OnPropertyChanged();
                }
            }
        }

        private DateTime _ReleaseDateTime;

        public virtual DateTime ReleaseDateTime
        {
            get { if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime();
                return _ReleaseDateTime;
            }
        }

        private DateTime _AppliedDateTime;
        public DateTime AppliedDateTime
        {
            get { return _AppliedDateTime; }
            set
            {
                if (_AppliedDateTime != value)
                {
                    _AppliedDateTime = value;
                    OnPropertyChanged();
                }
            }
        }

        public static IClassFactory ClassFactory;

        public virtual Task<bool> ApplyUpdateAsync(SqlConnection sqlConnection)
        {
            return Task.Factory.StartNew(() =>
            {
                // Closing first lets the Open inside the scope enlist the connection in the new
                // ambient transaction, so both the update and its record commit or roll back
                // together.
                sqlConnection.Close();

                using (var transactionScope = TransactionScopeManager.GenerateTransactionScope())
                {
                    sqlConnection.Open();

                    // Returning without Complete lets the scope's disposal roll back everything
                    // done so far.
                    if (!ApplyUpdate(sqlConnection))
                        return false;

                    if (!SetDatabaseSchemaUpdate(sqlConnection))
                        return false;

                    transactionScope.Complete();

                    sqlConnection.Close();

                    return true;
                }
            });
        }

        /// <summary>
        /// Subclasses must override this. The base throws, and the exception surfaces through the
        /// task from ApplyUpdateAsync.
        /// </summary>
        public virtual bool ApplyUpdate(object connection)
        {
            throw new NotImplementedException();
        }

        private bool SetDatabaseSchemaUpdate(object connection)
        {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                return false;

            // Columns in order: ID, Description with single quotes doubled (It's becomes 'It''s'),
            // SchemaVersion, 1 from Convert.ToByte(true), the release date at 00:00:00, and the
            // current local time.
            var query = "INSERT INTO " + DatabaseUtils.GetDBSchemaUpdatesTableName() + " VALUES ('" + ID.ToString() + "', '" 
                        + (Description ?? string.Empty).Replace("'", "''") + "',"+ SchemaVersion.ToString() + "," + Convert.ToByte(true) + ",'" + ReleaseDateTime.Date.ToString("yyyy-MM-dd HH:mm:ss") + "', '"
                        + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

            var task = DatabaseUtils.ExecuteNonQuery(connection, query);

            // Blocks until the insert finishes so it runs before the caller's scope is completed
            // or disposed.
            task.Wait();
            return task.Result;
        }
    }
}
