/*
 * Creates a read-only procedure that returns a company's current counter value from
 * CompanyCounters without changing it. This yields schema version 463. The table name is inserted
 * through string.Format. ApplyUpdate runs the CREATE once over the connection, waits for it and
 * returns the outcome.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00463 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The Guid is lazily derived from the type name, with default(Guid) as the marker for "not
        /// computed".
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Create the [companyCounters.ReadNextCLIQGoSerialNumber] stored procedure"; } }
        public override int SchemaVersion { get { return 463; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,7); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, false is returned and the procedure is not
                // created.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Unlike the getter from step 462, this only selects. If the stored value is 6, it
                // returns 6 and leaves 6 stored, while the getter would return 6 and store 7.
                // CREATE fails if a procedure with this name already exists.
                string commandText = string.Format(@"CREATE PROCEDURE [companyCounters].[ReadNextCLIQGoSerialNumber]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT NextCLIQGoSerialNumber FROM {0} WHERE AACompanyCode = @AACompanyCode 
END;",DatabaseUtils.GetDBTableName("CompanyCounters"));
                
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // The wait blocks the caller until the server has answered, so the returned flag
                // is final.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception returns false to the caller.
                return false;
            }

        }
        #endregion
    }
}
