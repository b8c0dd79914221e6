/*
 * Replaces cylinders.GetCylindersRangeBySystem with a version that reports a list version number
 * through the new @ListRecordVersion output parameter, next to a page of Cylinders rows and their
 * total. ApplyUpdate checks the connection, runs the ALTER PROCEDURE script synchronously through
 * DatabaseUtils.ExecuteNonQuery and returns whether it succeeded.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using Utilities;
using TransceiverUtils;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10754 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"ALTER PROCEDURE [cylinders].[GetCylindersRangeBySystem]  ListRecordVersion ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10754;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                    _ReleaseDateTime = new DateTime(2016, 3, 29);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Checked before the script is built, so no SQL is sent over a connection that
                // cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Paging works on the 1-based inclusive range RangeFrom..RangeTo over non-deleted
                // rows ordered by IDInstallation, IDSystem, ID; for example, 5 to 7 skips 4 rows
                // and fetches 3. @Total counts the same filtered rows without paging. The version
                // comes from the ListRecordVersion row for this installation, system and IDList
                // 10. A missing row is created at version 1, so each later call finds it.
                string script = @"   ALTER PROCEDURE [cylinders].[GetCylindersRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 10);
    IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 10, 1)
      END
END ;";

                Task<bool> res = DatabaseUtils.ExecuteNonQuery(connection, script);
                res.Wait();
                return res.Result;
            }
            catch (Exception e)
            {
                return false;
            }
        }
    }
}
