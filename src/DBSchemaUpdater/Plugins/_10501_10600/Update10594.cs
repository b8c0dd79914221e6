/*
 * Creates the stored procedure cylinders.GetCylinderField, which reads one chosen column of a
 * single cylinder together with its RecordVersion. It pairs with SetCylinderField from the next
 * update, and both use the same field numbering.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10594 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [cylinders].[GetCylinderField]";

        public override int SchemaVersion => 10594;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 13);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // @IDField picks the column: 1 Name, 2 Color, 3 LockType, 4 Location, 5 Model, 6
                // LengthA, 7 LengthB, 8 Notes. Any other number yields NULL in the first column,
                // while RecordVersion is still returned. For example, @IDField 6 gives LengthA and
                // the row's current version. Changing a number here requires the same change in
                // SetCylinderField.
                string Statement =  @"CREATE PROCEDURE [cylinders].[GetCylinderField] 
   @IDInstallation int,
    @IDSystem int,
    @IDCylinder int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN Name
         WHEN 2 THEN Color
         WHEN 3 THEN LockType
         WHEN 4 THEN Location
         WHEN 5 THEN Model
         WHEN 6 THEN LengthA
            WHEN 7 THEN LengthB
         WHEN 8 THEN Notes
               ELSE NULL
   END , RecordVersion FROM dbo.Cylinders WHERE 
                                                                                (IDInstallation = @IDInstallation) AND 
                                                                                (IDSystem = @IDSystem) AND
                                                                                (ID = @IDCylinder)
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
