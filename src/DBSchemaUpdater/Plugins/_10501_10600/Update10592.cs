/*
 * Creates the stored procedure electronicKeys.GetElectronicKeyByID as schema version 10592, using
 * the shared check, execute and wait path.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10592 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [electornicKeys].[GetElectronicKeyByID]";

        public override int SchemaVersion => 10592;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 10);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL runs when the connection isn't ready; the update simply reports false.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Returns the ElectronicKeys rows whose installation, system and ID all match.
                // @IDElectronicKey is compared with the table's ID column, and deleted keys are
                // not filtered out. Omitted parameters default to 0.
                string Statement =  @"CREATE PROCEDURE [electronicKeys].[GetElectronicKeyByID] 
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDElectronicKey int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.ElectronicKeys WHERE (dbo.ElectronicKeys.IDInstallation = @IDInstallation) AND (dbo.ElectronicKeys.IDSystem = @IDSystem) AND (dbo.ElectronicKeys.ID = @IDElectronicKey);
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
