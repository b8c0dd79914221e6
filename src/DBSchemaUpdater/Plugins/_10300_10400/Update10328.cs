/*
 * Schema-update plugin for version 10328 that redefines [keyGroups].[UpdateKeyGroupByID] with
 * @Name as nvarchar(100) and @Notes as nvarchar(max). It shares the structure of the sibling
 * plugins: metadata properties with a lazily cached ID and release date, a shallow Clone, and an
 * ApplyUpdate that checks readiness, runs the SQL synchronously and maps any exception to false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10328 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name on the first read only and then cached.
                if (_Guid == default(Guid))
                {  
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Change KeyGroups Name to nvarchar(100) and Notes to nvarchar(max) in Store Procedure keyGroups.UpdateKeyGroupsByID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10328;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {

                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The row is located by the composite key IDInstallation, IDSystem and ID, and the
                // ten other listed columns are overwritten. IDMechanicalPosition is neither a
                // parameter nor changed. With no BEGIN/END, the body runs to the end of the batch,
                // which is the end of this text. @Lockings again defaults to 16.
                String command = @"ALTER PROCEDURE [keyGroups].[UpdateKeyGroupByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name nvarchar(100), 
   @Notes nvarchar(max),
   @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,   
    @Deleted bit,
    @HasElectronicKeys bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Counters_NextElectronicKeyCLIQIdentityID int,
    @Lockings tinyint = 16
AS     
    SET NOCOUNT ON;
    UPDATE dbo.KeyGroups SET 
        Name = @Name, 
        Notes = @Notes, 
        KeyGroupType = @KeyGroupType, 
        KeyGroupTypeApplied = @KeyGroupTypeApplied, 
        Deleted = @Deleted, 
        HasElectronicKeys = @HasElectronicKeys,
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Counters_NextElectronicKeyCLIQIdentityID = @Counters_NextElectronicKeyCLIQIdentityID,
        Lockings = @Lockings
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();
                // The caller gets the task's bool. A false from here cannot be told apart from a
                // false returned by the readiness check or by the catch.
                return task.Result;
            }
            catch
            {
                // Any exception, including one rethrown by Wait, is swallowed and reported as
                // false.
                return false;
            }
        }
    }
}
