/*
 * Creates the bootloaders.GetBootloadersRangeByType stored procedure, which returns one page of
 * non-deleted Bootloaders rows of a given type, reports their total count, and reads or seeds a
 * list record version. Identity properties are cached on first read, the Applied state is kept in
 * DatabaseUpdatePluginBase, and ApplyUpdate blocks on the command and returns false if the
 * connection is not ready or anything throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20008 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Delete Stored Procedure [bootloaders].[GetBootloadersRangeByType]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20008;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 23);
                }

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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // RangeFrom and RangeTo are 1-based and inclusive: RangeFrom 11 and RangeTo 20
                // give OFFSET 10 ROWS FETCH NEXT 10 ROWS, i.e. rows 11 to 20 ordered by ID. OFFSET
                // rejects a negative count and FETCH needs at least one row, so RangeFrom must be
                // at least 1 and RangeTo at least RangeFrom. @Total counts every matching row
                // regardless of the range.
                string stringCommand =
                @"CREATE PROCEDURE [bootloaders].[GetBootloadersRangeByType]     
    @BootloaderType int = 0,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
@ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Bootloaders WHERE BootloaderType = @BootloaderType AND Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Bootloaders WHERE BootloaderType = @BootloaderType AND Deleted = 0);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 18);
   IF @ListRecordVersion IS NULL  
   BEGIN
      SET @ListRecordVersion = 1
      INSERT INTO ListRecordVersion VALUES (1, 0, 18, 1)
   END
END;";
                // If no ListRecordVersion row matches the lookup, the procedure returns 1 and
                // inserts the values 1, 0, 18, 1 by column position, so later calls find a row.
                // CREATE PROCEDURE must be alone in its batch and errors if the procedure already
                // exists, so this command holds nothing else and a rerun fails.
                Task<bool> taskToReturnQuery = DatabaseUtils.ExecuteNonQuery(connection, stringCommand);
                taskToReturnQuery.Wait();
                return taskToReturnQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
