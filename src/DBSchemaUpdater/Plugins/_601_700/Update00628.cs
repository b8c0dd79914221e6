/*
 * Schema step 628 redefines [mechanicalKeys].[UpdateMechanicalKeyByID] so that the update also
 * writes IDAux to dbo.MechanicalKeys from a new, mandatory @IDAux parameter. ApplyUpdate validates
 * the connection, runs the ALTER PROCEDURE through DatabaseUtils.ExecuteNonQuery, waits and
 * returns the result. It maps every exception to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00628 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID { get { if (_Guid == default) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description { get { return "Edit Stored Procedure [mechanicalPositions].[UpdateMechanicalKeyByID] to pass the IDAux field "; } }
        public override int SchemaVersion { get { return 628; } }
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
    
                // Without BEGIN and END, the body runs from AS to the end of the batch, which here
                // is just SET NOCOUNT and the UPDATE. Rows are matched on IDInstallation, IDSystem
                // and ID; IDMechanicalPosition is not touched. Omitted parameters reset columns:
                // leaving out @Lost, @Broken, @Deleted or @Pickmarked writes 0, and leaving out
                // @Lockings writes 16.
                string sqlQuery = string.Format("ALTER PROCEDURE [mechanicalKeys].[UpdateMechanicalKeyByID]\r\n" +
    "    @IDInstallation int,\r\n" +
   "   @IDSystem int,\r\n" +
   "   @ID int,\r\n" +
   "   @Name char(50), \r\n" +
   "   @Marking char(25),\r\n" +
   "   @AlternativeMarking char(25),   \r\n" +
   "   @Notes Text,\r\n" +
   "   @CreationPlace tinyint,\r\n" +
   "   @Lost bit = 0,\r\n" +
   "   @Broken Bit = 0,\r\n" +
   "    @IDKeyholder int = 0,\r\n" +
   "    @Deleted bit = 0,\r\n" +
   "    @Pickmarked bit = 0,\r\n" +
   "    @Lockings tinyint = 16,\r\n" +
   "    @IDAux int\r\n" +
   "AS     \r\n" +
   "    SET NOCOUNT ON;\r\n" +
   "    UPDATE dbo.MechanicalKeys SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace, \r\n" +
   "        Lost = @Lost, Broken = @Broken, IDKeyHolder = @IDKeyHolder, \r\n" +
   "    Deleted = @Deleted, Pickmarked = @Pickmarked, Lockings = @Lockings, IDAux = @IDAux\r\n" +
   "    WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");
    
                var task=DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The cause of a failure is not kept; callers see only false.
                return false;
            }
        }
    }
}
