/*
 * Schema step 627 redefines [mechanicalKeys].[CreateMechanicalKey] so that each new MechanicalKeys
 * row also receives IDAux from a parameter that has no default. ApplyUpdate checks the connection
 * and sends this single ALTER PROCEDURE through DatabaseUtils.ExecuteNonQuery. It waits for
 * completion and returns the task's bool, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00627 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [mechanicalKeys].[CreateMechanicalKey] to pass the IDAux field "; } }
        public override int SchemaVersion { get { return 627; } }
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default) { _ReleaseDateTime = new DateTime(2015, 3, 19); } return _ReleaseDateTime; } }

        /// <summary>
        /// MemberwiseClone copies the cached fields as they are at the moment of the call.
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
    
                // SQL Server requires ALTER PROCEDURE to be the only statement in its batch, so
                // nothing else may be appended to this text. The column list and the VALUES list
                // pair up by position: IDAux is last in both, and Deleted and Pickmarked receive a
                // literal 0 for every new key. @Lost, @Broken and @IDKeyholder fall back to 0, and
                // @Lockings to 16, when omitted.
                string sqlQuery = string.Format("ALTER PROCEDURE [mechanicalKeys].[CreateMechanicalKey]\r\n" +
    "    @IDInstallation int,\r\n" +
   "   @IDSystem int,\r\n" +
   "   @IDMechanicalPosition int,\r\n" +
   "   @ID int,\r\n" +
   "   @Name char(50), \r\n" +
   "   @Marking char(25),\r\n" +
   "   @AlternativeMarking char(25),   \r\n" +
   "   @Notes Text,\r\n" +
   "   @CreationPlace tinyint,\r\n" +
   "   @Lost bit = 0,\r\n" +
   "   @Broken bit = 0,\r\n" +
   "    @IDKeyholder int = 0,\r\n" +
   "    @PublicID1 int,\r\n" +
   "    @PublicID2 int,\r\n" +
   "    @PublicID3 int,\r\n" +
   "    @Pickmarked bit = 0,\r\n" +
   "    @Lockings tinyint = 16,\r\n" +
   "    @IDAux int\r\n" +
   "AS\r\n" +
   "BEGIN\r\n" +
   "   SET NOCOUNT ON;\r\n" +
   "    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder, Deleted,\r\n" +
   "                                PublicID1, PublicID2, PublicID3, Pickmarked, Lockings, IDAux)\r\n" +
   "   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder, 0, \r\n" +
   "            @PublicID1, @PublicID2, @PublicID3, 0, @Lockings, @IDAux);\r\n" +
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
