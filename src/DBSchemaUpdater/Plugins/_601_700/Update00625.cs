/*
 * Schema step 625 replaces the body of the stored procedure
 * [mechanicalPositions].[CreateMechanicalPosition] so that it also takes an @IDAux value and
 * writes it to an IDAux column of dbo.MechanicalPositions. ApplyUpdate sends the whole ALTER
 * PROCEDURE text as one command through DatabaseUtils.ExecuteNonQuery, waits for it and returns
 * its bool. It gives false for an unready connection or for any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00625 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [mechanicalPositions].[CreateMechanicalPosition] to pass the IDAux field "; } }
        public override int SchemaVersion { get { return 625; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

        /// <summary>
        /// Clone is a shallow copy, so the cached _Guid and _ReleaseDateTime travel with it.
        /// </summary>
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
    
                // The text holds no {0}-style placeholders, so string.Format returns it unchanged;
                // a literal brace added here would have to be doubled. @IDAux has no default, so
                // after this change every call must pass it, while @HasKeyGroups falls back to 0
                // and @Lockings to 16. New rows get Deleted and Pickmarked set to 0 and both
                // Counters_Next columns set to 1.
                string sqlQuery = string.Format("ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n" +
   "@IDInstallation int,\r\n" +
   "   @IDSystem int,\r\n" +
   "   @ID int,\r\n" +
   "   @Name char(50), \r\n" +
   "   @Marking char(25),\r\n" +
   "   @AlternativeMarking char(25),\r\n" +
   "   @HasMechanicalKeys bit,\r\n" +
   "   @Notes Text,\r\n" +
   "   @CreationPlace tinyint,\r\n" +
   "    @PublicID1 int,\r\n" +
   "    @PublicID2 int,\r\n" +
   "    @PublicID3 int,\r\n" +
   "    @HasKeyGroups bit = 0,\r\n" +
   "    @Lockings tinyint = 16,\r\n" +
   "    @IDAux int\r\n" +
   "AS\r\n" +
   "BEGIN\r\n" +
   "   SET NOCOUNT ON;\r\n" +
   "   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, HasKeyGroups, Notes, CreationPlace, \r\n" +
   "                Deleted, Pickmarked, PublicID1, PublicID2, PublicID3, Counters_NextMechanicalKeyPublicID, Counters_NextKeyGroupPublicID, Lockings, IDAux)\r\n" +
   "   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @HasKeyGroups, @Notes, @CreationPlace, 0, 0, @PublicID1, \r\n" +
   "            @PublicID2, @PublicID3, 1, 1, @Lockings, @IDAux);\r\n" +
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
