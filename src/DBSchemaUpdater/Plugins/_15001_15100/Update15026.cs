/*
 * Creates a stored procedure that writes the four automatic-backup settings to the Configuration
 * table and returns the incremented record version. ApplyUpdate runs the CREATE PROCEDURE text
 * synchronously after a connection check and reports any exception as false. The step's ID and
 * release date are cached in fields on first read.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15100
{
    public class Update15026 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

        public override string Description { get { return "Create the stored procedure [configuration].[SetConfigurationAutomaticBackupSettings]"; } }

        public override Int32 SchemaVersion { get { return 15026; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 29);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the two cached fields as well. Both are value types, so the
            // clone's cache is its own.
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

                // CREATE fails if the procedure already exists, so a rerun returns false. The
                // UPDATE has no WHERE clause, so it touches every Configuration row. Each row's
                // RecordVersion goes up by one, and OUTPUT copies the new value into @TempTable,
                // from which one value is read: a row at version 7 reports 8. With no rows,
                // @NewRecordVersion stays NULL.
                string cmdText = @"CREATE PROCEDURE [configuration].[SetConfigurationAutomaticBackupSettings]    
   @EnableAutomaticBackups Bit = 0,
    @EnableEndAutomaticBackupTime Bit = 0,
    @StartAutomaticBackupsTime Time(0) = '00:00:00',
    @EndAutomaticBackupsTime Time(0) = '00:00:00',
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      AutomaticBackups_Enabled = @EnableAutomaticBackups,
      AutomaticBackups_StartTime = @StartAutomaticBackupsTime,
      AutomaticBackups_EnableEndTime = @EnableEndAutomaticBackupTime,
      AutomaticBackups_EndTime = @EndAutomaticBackupsTime,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";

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
