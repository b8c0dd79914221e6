/*
 * Defines a schema update step that creates the stored procedure
 * [configuration].[SetConfigurationPreselectedElectronicProducts]. That procedure writes seven
 * preselected product IDs into Configuration, bumps RecordVersion, and returns the new version
 * through an OUTPUT parameter. The plugin caches its ID and release date and runs the CREATE batch
 * synchronously in ApplyUpdate.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10498 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10498() : base() { }
        private Guid _Guid = new Guid();
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Create Stored Procedure  [configuration].[SetConfigurationPreselectedElectronicProducts]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10498;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,1,23); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection cannot execute a command yet, the method returns false without
                // touching the schema.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // Each ID parameter defaults to 0, so omitted arguments overwrite the column with
                // 0 rather than leaving it unchanged.
                string query = @"CREATE PROCEDURE [configuration].[SetConfigurationPreselectedElectronicProducts]    
   @PreselectedAAKeyElectronicProductID int = 0,
    @PreselectedCLIQGo_KeyElectronicProductID int = 0,
    @PreselectedCLIQGo_CylinderElectronicProductID int = 0,
    @PreselectedCKeyElectronicProductID int = 0,
    @PreselectedDynamicKeyElectronicProductID int = 0,
    @PreselectedNormalKeyElectronicProductID int = 0,
    @PreselectedCylinderElectronicProductID int = 0,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      PreselectedAAKeyElectronicProductID = @PreselectedAAKeyElectronicProductID,
      PreselectedCLIQGo_KeyElectronicProductID = @PreselectedCLIQGo_KeyElectronicProductID,
      PreselectedCLIQGo_CylinderElectronicProductID = @PreselectedCLIQGo_CylinderElectronicProductID,
      PreselectedCKeyElectronicProductID = @PreselectedCKeyElectronicProductID,
        PreselectedDynamicKeyElectronicProductID = @PreselectedDynamicKeyElectronicProductID,
        PreselectedNormalKeyElectronicProductID = @PreselectedNormalKeyElectronicProductID,
        PreselectedCylinderElectronicProductID = @PreselectedCylinderElectronicProductID,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();
                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
}
