/*
 * Schema step 626 rewrites [mechanicalPositions].[UpdateMechanicalPositionByID] so that the update
 * also sets IDAux on dbo.MechanicalPositions from a new, required @IDAux parameter. ApplyUpdate
 * checks the connection, executes the ALTER PROCEDURE text through DatabaseUtils.ExecuteNonQuery,
 * blocks on the returned task and hands back its bool. Any exception yields false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00626 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [mechanicalPositions].[UpdateMechanicalPositionByID] to pass the IDAux field "; } }
        public override int SchemaVersion { get { return 626; } }
        /// <summary>
        /// The release date is assigned on first read and cached; a default value in
        /// _ReleaseDateTime means it is not yet set.
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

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
    
                // ALTER PROCEDURE replaces the whole body, so every column the old version set has
                // to be restated here. The row is found by IDInstallation, IDSystem and ID, which
                // are never changed; if no row matches, nothing is updated. Because @Deleted and
                // @Pickmarked default to 0 and @Lockings to 16, a caller that omits them resets
                // those columns. For example, a row with Deleted = 1 that is updated without
                // @Deleted ends with Deleted = 0.
                string sqlQuery = string.Format("ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]\r\n" +
    "    @IDInstallation int,\r\n" +
   "   @IDSystem int,\r\n" +
   "   @ID int,\r\n" +
   "   @Name char(50), \r\n" +
   "   @Marking char(25),\r\n" +
   "   @AlternativeMarking char(25),\r\n" +
   "   @HasMechanicalKeys bit,\r\n" +
   "    @HasKeyGroups bit,\r\n" +
   "   @Notes Text,\r\n" +
   "   @CreationPlace tinyint,\r\n" +
   "    @Deleted bit = 0,\r\n" +
   "    @Pickmarked bit = 0,\r\n" +
   "    @Counters_NextMechanicalKeyPublicID int,\r\n" +
   "    @Counters_NextKeyGroupPublicID int,\r\n" +
   "    @Lockings tinyint = 16,\r\n" +
   "    @IDAux int\r\n" +
   "AS\r\n" +
   "BEGIN\r\n" +
   "   SET NOCOUNT ON;\r\n" +
   "   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, HasKeyGroups = @HasKeyGroups,\r\n" +
   "    Notes = @Notes, CreationPlace = @CreationPlace, Deleted = @Deleted, Pickmarked = @Pickmarked,\r\n" +
   "    Counters_NextMechanicalKeyPublicID = @Counters_NextMechanicalKeyPublicID,  Counters_NextKeyGroupPublicID = @Counters_NextKeyGroupPublicID,\r\n" +
   "    Lockings = @Lockings, IDAux = @IDAux\r\n" +
   "    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
   "END;");
    
                var task=DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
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
