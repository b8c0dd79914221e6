/*
 * Creates the stored procedure cylinders.GetCylinderByID as schema version 10590. It uses the same
 * connection check and blocking ExecuteNonQuery call as the neighbouring plugins.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10590 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [cylinders].[GetCylinderByID]";

        public override int SchemaVersion => 10590;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 10);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure returns the Cylinders rows matching installation, system and
                // cylinder ID together. Unlike the range procedure it has no Deleted filter, so a
                // deleted cylinder is still returned. Each key defaults to 0 when the caller omits
                // it.
                string Statement =  @"CREATE PROCEDURE [cylinders].[GetCylinderByID] 
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDCylinder int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.Cylinders WHERE (dbo.Cylinders.IDInstallation = @IDInstallation) AND (dbo.Cylinders.IDSystem = @IDSystem) AND (dbo.Cylinders.ID = @IDCylinder);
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
