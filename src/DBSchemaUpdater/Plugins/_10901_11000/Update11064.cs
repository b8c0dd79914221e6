/*
 * Schema update 11064 inserts one row into the branding codes table, pairing code 27 with the
 * brand string that also appears in Description. ID and ReleaseDateTime are computed on first read
 * and cached in their fields. ApplyUpdate builds the INSERT, runs it synchronously and reports the
 * outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11064 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region IDatabaseUpdatePlugin properties

        public override Guid ID
        {
            get
            {
                // The field starts at default(Guid), so the first read fills it and later reads
                // return the cached value.
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"Add new code for Veltatro Caldevio to the branding codes table"; } }

        public override int SchemaVersion { get { return 11064; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 6, 20);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        #endregion IDatabaseUpdatePlugin properties

        #region IDatabaseUpdatePlugin methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                
                string sqlCommand = string.Empty;

                #region SQL Reseller

                // string.Format places the table name from GetDBTableName into {0}, and both
                // values are literals. A second run tries to insert the same pair again, and
                // whether that is rejected depends on the table's constraints.
                sqlCommand += string.Format(@"INSERT INTO {0} (Code, Brand) VALUES (27, 'Veltatro Caldevio');", DatabaseUtils.GetDBTableName("BrandingCodes"));

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every exception thrown in the try ends here as false, including the
                // AggregateException that Wait throws when the task faults.
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
