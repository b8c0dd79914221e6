/*
 * Redefines the stored procedure that records the outcome of backup requests for one CYMENEX value
 * by setting their status, processed time and result code. ApplyUpdate checks the connection,
 * sends the ALTER PROCEDURE text and blocks until it finishes, returning false on any exception.
 * The ID and release date are computed on first read and cached.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15124 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [backupRequests].[UpdateStatusBackupRequestByCYMENEX]"; } }

        public override Int32 SchemaVersion { get { return 15124; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 20);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every dbo.backupRequests row with the given CYMENEX is updated, not just one,
                // and @ErrorCode is stored in ResultCode. SET NOCOUNT OFF keeps the affected-row
                // count in the reply, so a caller can see 0 when no request matched. Omitting
                // @ProcessedDateTime writes NULL over any earlier value.
                string cmdText = @"ALTER PROCEDURE [backupRequests].[UpdateStatusBackupRequestByCYMENEX]
    @CYMENEX char(15) = 0,
    @StatusValue tinyint = 0,
    @ProcessedDateTime smalldatetime = null,
    @ErrorCode int = 0
AS    
BEGIN
    SET NOCOUNT OFF;

    UPDATE  dbo.backupRequests  SET Status = @StatusValue,ProcessedDateTime = @ProcessedDateTime,ResultCode = @ErrorCode
    WHERE (CYMENEX = @CYMENEX)
END;";

                // Blocking here keeps ApplyUpdate synchronous, as its bool return requires.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
