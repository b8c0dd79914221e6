/*
 * Registers schema version 10904, which replaces the body of
 * [keyGroups].[GetKeyGroupsRangeBySystem] so that it also reports an electronic key count.
 * ApplyUpdate checks the connection, runs the ALTER script synchronously and returns its bool
 * result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10904 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Alter PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem] to return the total amount of electronic keys too";

        public override int SchemaVersion => 10904;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 05, 03);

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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // The procedure returns one page of non-deleted key groups ordered by
                // installation, system and ID. @RangeFrom is 1-based and both ends are inclusive,
                // e.g. RangeFrom 11 and RangeTo 20 give OFFSET 10 ROWS FETCH NEXT 10 ROWS. @Total
                // gets the count of matching key groups and @TotalElectronicKeys the count of
                // non-deleted electronic keys for the same system. @ListRecordVersion is read for
                // list ID 14; if no row exists it is set to 1 and a row with version 1 is
                // inserted, so later calls read it back.
                string Query = @"ALTER PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @TotalElectronicKeys int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   

   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   

   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SELECT @TotalElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 14);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 14, 1)
      END

END;";

                // Blocks on the task so the update finishes before the step reports its result.
                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
