/*
 * Adds a NOT NULL bit column, Features_ForCLIQConnectKeys, with a default of 0 to the
 * ElectronicProducts table as schema step 25001. ID and ReleaseDateTime are computed on first read
 * and cached in the private fields. ApplyUpdate checks the connection, runs the ALTER TABLE
 * synchronously and reports success as a bool, with any exception turned into false.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        /// <summary>
        /// default(Guid) means "not yet computed" here, and the ID getter fills this field on first
        /// read.
        /// </summary>
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The GUID is derived from the DnsNamespace constant and the runtime type's
                    // full name, so the class's full name is one of its inputs.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Add ForCLIQConnectKeys column to ElectronicProducts";
            }
        }

        public override int SchemaVersion
        {
            get { return 25001; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 27);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release date
        /// this instance has already cached.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready yields false without sending any SQL.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // Because the column is NOT NULL with a default, existing rows are filled with 0.
                // Running this twice fails because the column already exists, and the catch turns
                // that failure into false.
                string command = @"ALTER TABLE ElectronicProducts Add Features_ForCLIQConnectKeys bit not null default 0;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Wait blocks until the command finishes. A faulted task throws here and lands in
                // the catch below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
