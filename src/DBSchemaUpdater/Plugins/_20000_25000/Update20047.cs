/*
 * Creates the [remotePDs].[GetRemotePDsRangeBySystem] stored procedure. It pages through the
 * non-deleted RemotePDs rows of one installation and system and, from that page, returns the IDs
 * whose programming mode is not 2 and whose type is 1 or 2. The page is first cut into one table
 * variable and then filtered into a second. The result is ordered by ID, then type. ApplyUpdate
 * executes the CREATE synchronously and returns its bool, or false on any exception.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20047 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => @"CREATE PROCEDURE [remotePDs].[GetRemotePDsRangeBySystem] ";

        public override int SchemaVersion => 20047;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }
                return _ReleaseDateTime;
            }
                
        }

        public  IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The range is 1-based and inclusive: OFFSET skips @RangeFrom - 1 rows and FETCH
                // takes @RangeTo - @RangeFrom + 1, so 11 to 20 skips 10 rows and takes 10. SQL
                // Server rejects a negative OFFSET and a FETCH count below 1, so RangeFrom must be
                // at least 1 and RangeTo not below it. Paging happens before the mode and type
                // filter, so positions count all non-deleted rows of the system, and a page can
                // return fewer rows than the range size.
                String SQLCommand =
                    @"CREATE PROCEDURE [remotePDs].[GetRemotePDsRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
    @RangeFrom int = 0,
   @RangeTo int = 0
   AS
BEGIN
   SET NOCOUNT ON;   
    DECLARE @tempTable0 TABLE (ID INT, ProgrammingInfo_Mode TINYINT, RemotePDType TINYINT)
   INSERT into @tempTable0   
   SELECT ID, ProgrammingInfo_Mode, RemotePDType  FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
        ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   
   SET NOCOUNT ON;   
   DECLARE @tempTable TABLE (ID INT, RemotePDType INT)   
   
   INSERT into @tempTable
    SELECT ID, 1 FROM @tempTable0 WHERE ((ProgrammingInfo_Mode <> 2) And (RemotePDType = 1));

   INSERT into @tempTable
    SELECT ID, 2 FROM @tempTable0 WHERE ((ProgrammingInfo_Mode <> 2) And (RemotePDType = 2));

   SELECT * FROM @tempTable order by ID, RemotePDType
END ;";
                // Wait blocks until the CREATE finishes; the task's bool is returned unchanged.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                return (task.Result);
            }
            catch
            {
                return false;
            }
        }
    }
}
