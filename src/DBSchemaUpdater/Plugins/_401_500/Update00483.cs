/*
 * Redefines [keyGroups].[CreateKeyGroup] so that it no longer takes or inserts
 * @NextElectronicKeyHwUID, in line with the matching change to UpdateKeyGroupByID. Rows inserted
 * afterwards get whatever the KeyGroups table supplies for that column. The class only identifies
 * the step and runs the ALTER batch synchronously through DatabaseUtils, returning false on any
 * failure.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00483 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // An empty Guid means the ID has not been computed yet.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description => "Remove the @NextElectronicKeyHwUID from the [keyGroups].[CreateKeyGroup]";

        public override int SchemaVersion => 483;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 13);
                }
                return _ReleaseDateTime;
            }
        }

        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Values are matched to the 19 columns by position, not by name. The column list
                // puts Counters_NextElectronicKeyCLIQIdentityID before
                // Counters_NextElectronicKeyPublicID, unlike the parameter declarations, and the
                // VALUES list follows the column order, so any reordering must change both lists
                // together. Omitting @Lockings inserts 16.
                string sqlCommandText = @"ALTER PROCEDURE [keyGroups].[CreateKeyGroup]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
   @ID int,
   @Name varchar(100), 
   @Notes Text,
   @KeyGroupType tinyint,
    @KeyGroupTypeApplied bit,   
    @Deleted bit,
    @Pickmarked bit,
    @HasElectronicKeys bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Counters_NextElectronicKeyPublicID int,
    @Counters_NextElectronicKeyCLIQIdentityID int,
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, Pickmarked, HasElectronicKeys, 
        CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Counters_NextElectronicKeyPublicID, PublicID1, PublicID2, PublicID3, Lockings)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @Pickmarked, 
        @HasElectronicKeys, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Counters_NextElectronicKeyPublicID, @PublicID1, @PublicID2, 
        @PublicID3, @Lockings)
END;";
                // The task from DatabaseUtils is waited on synchronously in the next line, so this
                // method returns only after the command completes or fails.
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                ret.Wait();
                return ret.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
