/*
 * Adds the stored procedure [configuration].[SetAssemblyClientVersion] to the database as schema
 * update 11063. The overrides supply the update's ID, description, version number and release
 * date, and the ID and date are computed on first read. ApplyUpdate checks the connection, sends
 * one CREATE PROCEDURE batch, waits for it to finish and turns any exception into false.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11063 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region IDatabaseUpdatePlugin properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed once per instance from the DNS namespace constant and the full type
                    // name, so renaming or moving this class changes the input that produces the
                    // ID.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"CREATE PROCEDURE [configuration].[SetAssemblyClientVersion]"; } }

        public override int SchemaVersion { get { return 11063; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 6, 14);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies the cached _Guid and _ReleaseDateTime values into the clone, so a
        /// clone made after a read keeps the same ID and date.
        /// </summary>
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

                // The procedure's UPDATE has no WHERE clause, so it writes both version values
                // into every row of Configuration. A char(14) value shorter than 14 characters is
                // padded with spaces.
                sqlCommand += @"CREATE PROCEDURE [configuration].[SetAssemblyClientVersion]
   @CLIQExpressRequiredClientVersion char(14),  
    @CLIQFactoryRequiredClientVersion char(14)
AS
BEGIN
   SET NOCOUNT OFF;

    UPDATE Configuration SET
        CLIQExpressRequiredClientVersion = @CLIQExpressRequiredClientVersion,
        CLIQFactoryRequiredClientVersion = @CLIQFactoryRequiredClientVersion
END;";

                #endregion SQL Reseller
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                // Wait blocks until the batch finishes. If the task faults, Wait throws, and the
                // catch below returns false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
