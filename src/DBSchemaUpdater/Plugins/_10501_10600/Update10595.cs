/*
 * Creates the stored procedure cylinders.SetCylinderField, the write side of GetCylinderField. It
 * overwrites one chosen column of a cylinder, bumps RecordVersion and hands the new version back
 * through an output parameter.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10595 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [cylinders].[SetCylinderField]";

        public override int SchemaVersion => 10595;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 13);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Each column is set to @FieldValue only when @IDField matches its number, and
                // otherwise to itself, so one UPDATE serves all eight fields. RecordVersion rises
                // on every matched row, even when @IDField is outside 1 to 8. With version 3 and
                // @IDField 2, Color takes the new value and RecordVersion becomes 4; OUTPUT copies
                // that into @TempTable and the final SELECT assigns it to @NewRecordVersion. If no
                // row matches, @NewRecordVersion keeps its value on entry. NOCOUNT OFF lets the
                // affected-row count reach the caller.
                string Statement =  @"CREATE PROCEDURE [cylinders].[SetCylinderField] 
   @IDInstallation int,
    @IDSystem int,
    @IDCylinder int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE dbo.Cylinders SET 
         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),
         Color = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Color END),
         LockType = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE LockType END),
         Location = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Location END),
         Model = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Model END),
         LengthA = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE LengthA END),
         LengthB = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE LengthB END),
            Notes = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Notes END),
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCylinder)

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
                Task<bool> TaskResult = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Statement);
                TaskResult.Wait();
                return TaskResult.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
