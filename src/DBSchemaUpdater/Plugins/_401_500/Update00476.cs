/*
 * Redefines the [keyGroups].[CreateKeyGroup] stored procedure so that each new key group row also
 * stores NextElectronicKeyHwUID. The INSERT names that column, so it must already exist in
 * KeyGroups. ApplyUpdate checks that the connection is ready, executes the ALTER batch and waits
 * for it. It returns false when anything throws.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00476 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // A default Guid means the ID has not been computed yet. The first read derives it
                // from the full type name and caches it.
                if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()); }
                return this._Guid;
            }
        }
        public override string Description => "Update of the storedProcedure [keyGroups].[CreateKeyGroup]";
        public override int SchemaVersion => 476;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on the first read and reused afterwards.
                if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 11, 7); }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // ALTER PROCEDURE replaces the whole definition, so all parameters are restated.
                // @Lockings is the only parameter with a default, 16, which is used when a caller
                // omits it. @NextElectronicKeyHwUID has no default, so every caller must pass it.
                // In the INSERT, Counters_NextElectronicKeyCLIQIdentityID comes before
                // Counters_NextElectronicKeyPublicID, the reverse of the parameter declarations.
                // The values still land correctly because parameters are bound by name, and the
                // column and VALUES lists use the same order and pair up by position.
                string sqlCommand =            
                       "ALTER PROCEDURE [keyGroups].[CreateKeyGroup]\r\n" + 
                       "    @IDInstallation int,\r\n" + 
                       "   @IDSystem int,\r\n" + 
                       "    @IDMechanicalPosition int,\r\n" + 
                       "   @ID int,\r\n" + 
                       "   @Name varchar(100), \r\n" + 
                       "   @Notes Text,\r\n" + 
                       "   @KeyGroupType tinyint,\r\n" + 
                       "    @KeyGroupTypeApplied bit,   \r\n" + 
                       "    @Deleted bit,\r\n" + 
                       "    @Pickmarked bit,\r\n" + 
                       "    @HasElectronicKeys bit,\r\n" + 
                       "    @CLIQIdentity_Group int,\r\n" + 
                       "    @CLIQIdentity_ID int,\r\n" + 
                       "    @Counters_NextElectronicKeyPublicID int,\r\n" + 
                       "    @Counters_NextElectronicKeyCLIQIdentityID int,\r\n" + 
                       "    @PublicID1 int,\r\n" + 
                       "    @PublicID2 int,\r\n" + 
                       "    @PublicID3 int,\r\n" + 
                       "    @Lockings tinyint = 16,\r\n" + 
                       "    @NextElectronicKeyHwUID int\r\n" + 
                       "AS     \r\n" + 
                       "BEGIN\r\n" + 
                       "    SET NOCOUNT ON;\r\n" + 
                       "    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, Pickmarked, HasElectronicKeys, \r\n" + 
                       "        CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Counters_NextElectronicKeyPublicID, PublicID1, PublicID2, PublicID3, Lockings, \r\n" + 
                       "        NextElectronicKeyHwUID)\r\n" + 
                       "   VALUES  (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @Pickmarked, @HasElectronicKeys, \r\n" + 
                       "        @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Counters_NextElectronicKeyPublicID, @PublicID1, @PublicID2, @PublicID3, \r\n" + 
                       "        @Lockings, @NextElectronicKeyHwUID)\r\n" + 
                       "END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                task.Wait();
                // Any exception, including one raised by Wait, falls to the catch and yields
                // false.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
