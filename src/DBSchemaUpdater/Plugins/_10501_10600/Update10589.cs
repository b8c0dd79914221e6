/*
 * Creates the stored procedure cylinders.GetCylindersRangeBySystem, which returns one page of
 * non-deleted cylinders for an installation and system, plus their total count. ApplyUpdate only
 * installs the procedure and never calls it.
 */
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10589 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Create the stored procedure [cylinders].[GetCylindersRangeBySystem]";

        public override int SchemaVersion => 10589;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 2, 9);

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // RangeFrom and RangeTo are 1-based and inclusive: OFFSET skips RangeFrom - 1 rows
                // and FETCH takes RangeTo - RangeFrom + 1. So 11 and 20 return rows 11 through 20.
                // The ordering ends with ID so the sequence is repeatable between pages. @Total
                // counts all matching non-deleted rows, not just the page.
                string Statement =  @"CREATE PROCEDURE [cylinders].[GetCylindersRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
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
