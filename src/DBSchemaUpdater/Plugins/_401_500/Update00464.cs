/*
 * Creates a procedure that overwrites a company's counter with a value supplied by the caller, at
 * schema version 464. Together with the read and next-value procedures from the earlier steps, it
 * covers reading, advancing and setting that counter. ApplyUpdate checks the connection, runs the
 * CREATE, waits for it and returns its bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00464 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The ID is computed from the type name only on first use and then cached.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Create the [companyCounters.UpdateNextCLIQGoSerialNumber] stored procedure"; } }
        public override int SchemaVersion { get { return 464; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,7); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The step fails early, with false, when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The UPDATE assigns @NextCLIQGoSerialNumber directly and does not compare it with
                // the stored value, so a call can also move the counter back. With a stored 10 and
                // an argument of 4, the next-value procedure then returns 4.
                string commandText = string.Format(@"CREATE PROCEDURE [companyCounters].[UpdateNextCLIQGoSerialNumber]
@AACompanyCode tinyint,
@NextCLIQGoSerialNumber bigint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextCLIQGoSerialNumber = @NextCLIQGoSerialNumber WHERE AACompanyCode = @AACompanyCode
END;",DatabaseUtils.GetDBTableName("CompanyCounters"));
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocking keeps the CREATE finished before the method returns its result.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Exceptions from the command or the wait become false.
                return false;
            }
          
        }
        #endregion
    }
}
