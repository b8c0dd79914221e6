/*
 * Creates the stored procedure keyGroups.GetKeyGroupByID as schema version 10593, the key-group
 * member of the by-ID lookups installed by the neighbouring plugins.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10593 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [keyGroups].[GetKeyGroupByID]";

        public override int SchemaVersion => 10593;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 10);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Selects the KeyGroups rows matching installation, system and key-group ID, with
                // no Deleted filter. Each parameter defaults to 0 when omitted.
                string Statement =  @"CREATE PROCEDURE [keyGroups].[GetKeyGroupByID] 
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDKeyGroup int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.KeyGroups WHERE (dbo.KeyGroups.IDInstallation = @IDInstallation) AND (dbo.KeyGroups.IDSystem = @IDSystem) AND (dbo.KeyGroups.ID = @IDKeyGroup);
END;";
                Task<bool> TaskResult = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Statement);
                TaskResult.Wait();
                // The bool from ExecuteNonQuery is passed back unchanged once the task has
                // finished.
                return TaskResult.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
