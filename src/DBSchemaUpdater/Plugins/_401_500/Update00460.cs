/*
 * Creates a stored procedure that seeds the company counters table for one company code, with
 * every counter starting at 1. The schema advances to version 460. The properties identify the
 * step to its runner. ApplyUpdate sends the CREATE statement over the supplied connection, waits
 * for it and returns the success flag. Any exception is mapped to false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00460 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Public properties
        private Guid _Guid;
        /// <summary>
        /// The identifier is derived lazily from the type name and kept in _Guid for later reads.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,this.GetType().ToString()); return _Guid; } }
        public override string Description { get { return "Create procedure SetInitialCompanyCounters"; } }
        public override int SchemaVersion { get { return 460; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014,11,6); return _ReleaseDateTime; } }
        #endregion

        #region Public methods
        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The connection is checked before anything is sent. If it is not ready, the
                // method returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // This is CREATE, not ALTER, so SQL Server rejects it if the procedure already
                // exists. Each call inserts a new row, with seven counters set to 1 next to the
                // code, and does not check for an existing row for that company.
                string commandText = @"CREATE PROCEDURE [adminTool].[SetInitialCompanyCounters]
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
    INSERT INTO CompanyCounters (AACompanyCode,NextIDDownloader,NextIDBootloader,NextIDFirmware,NextIDAAKey,NextIDElectronicProduct,NextMasterAAKeyHWUID,NextAAKeyHWUID) 
    VALUES (@AACompanyCode,1,1,1,1,1,1,1)
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // The method blocks until the CREATE has been handled, so its bool result reflects
                // the finished command.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Errors from the connection or the command end as false.
                return false;
            }
        }
        #endregion        
    }
}
