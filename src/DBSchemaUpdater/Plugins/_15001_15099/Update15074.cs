/*
 * Registers schema step 15074, which creates RestoreKeyGroupFromBackup to re-insert a key group
 * row with caller-supplied values, including its ID. The ID and release-date getters compute once
 * and cache the result. ApplyUpdate checks the connection, runs the CREATE script, blocks until it
 * ends, and reports success as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15074 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Members & Properties
      private Guid _Guid = Guid.Empty;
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
      public override string Description
      { get { return "CREATE PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]"; } }

      public override int SchemaVersion
      { get { return 15074; } }

      private DateTime _ReleaseDateTime = DateTime.MinValue;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }
            return _ReleaseDateTime;
         }
      }



      #endregion

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         // Check the connection
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }


            // Each parameter maps to the KeyGroups column of the same name, and the INSERT lists
            // its columns explicitly, so the table's column order does not matter. A caller that
            // omits a value gets its default, which is 0 or empty for most parameters.
            // Counters_NextElectronicKeyCLIQIdentityID, NextElectronicKeyHwUID and RecordVersion
            // default to 1, and Lockings defaults to 16. Deleted is written exactly as passed. SET
            // NOCOUNT ON suppresses the rows-affected message.
            string script = @"CREATE PROCEDURE [keyGroups].[RestoreKeyGroupFromBackup]
   @ID int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,
    @IDMechanicalPosition int = 0,   
   @Name nvarchar(100) = '', 
   @Notes nvarchar(max) = '',
   @KeyGroupType tinyint = 0,
    @KeyGroupTypeApplied bit = 0,   
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,
    @Counters_NextElectronicKeyCLIQIdentityID int = 1,
    @Lockings tinyint = 16,
    @NextElectronicKeyHwUID int = 1,
    @TotalOfElectronicKeys int = 0,
   @RecordVersion int = 1

AS    
BEGIN
    SET NOCOUNT ON;

    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, CLIQIdentity_Group, CLIQIdentity_ID, 
                            Counters_NextElectronicKeyCLIQIdentityID, Lockings,NextElectronicKeyHwUID, TotalOfElectronicKeys, RecordVersion)
    VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @CLIQIdentity_Group, @CLIQIdentity_ID, 
                        @Counters_NextElectronicKeyCLIQIdentityID, @Lockings, @NextElectronicKeyHwUID, @TotalOfElectronicKeys, @RecordVersion)

END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            return taskUpdate.Result;


         }
         catch
         {
            // Any exception, including one surfaced through Wait, ends up here, and the step
            // reports false.
            return false;
         }
      }

   }
}
