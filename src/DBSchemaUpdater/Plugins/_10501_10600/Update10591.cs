/*
 * Creates the stored procedure electronicKeys.GetElectronicKeysRangeByKeyGroup, the key-group
 * counterpart of the cylinder range procedure. It returns one page of non-deleted electronic keys
 * for an installation, system and key group, with the total count in @Total.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10591 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [electornicKeys].[GetElectronicKeysRangeByKeyGroup]";

        public override int SchemaVersion => 10591;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 10);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Paging is 1-based and inclusive: RangeFrom 1 and RangeTo 25 give OFFSET 0 and
                // FETCH 25, which is the first 25 keys. The sort runs through ID last so the order
                // is repeatable between pages. The count uses the same filter as the page query,
                // so @Total matches what can be paged.
                string Statement =  @"CREATE PROCEDURE [electronicKeys].[GetElectronicKeysRangeByKeyGroup] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
    @IDKeyGroup int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, IDKeyGroup, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDKeyGroup = @IDKeyGroup) AND (Deleted = 0));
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
