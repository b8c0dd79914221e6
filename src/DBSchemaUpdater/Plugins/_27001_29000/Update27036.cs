
/*
 * Replaces the definition of the existing users.GetUsersRangeByInstallation procedure so that both
 * its page of users and its Total leave out users whose StopProcessing is set. ApplyUpdate sends
 * the whole ALTER PROCEDURE text as one command and returns that command's result. SchemaVersion,
 * Description and ID are the values this step exposes through its base class and interface.
 */
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    /// <summary>
    /// Paged user list that also leaves out StopProcessing users. This depends on the column added
    /// in 27035.
    /// </summary>
    public class Update27036 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27036;

        public override string Description => "Filter out users with StopProcessing from GetUsersRangeByInstallation";

        /// <summary>
        /// ALTER PROCEDURE fails if the procedure does not exist yet. Besides the page and Total,
        /// the procedure returns the list version stored for the installation with system 0 and
        /// list 2; when that row is missing it inserts one with version 1 and returns 1.
        /// </summary>
        public override bool ApplyUpdate(object connection) {
            return DatabaseUtils.ExecuteNonQuery(connection, AlterProcedureSql).Result;
        }
        /// <summary>
        /// RangeFrom and RangeTo are 1-based and inclusive, e.g. 11 to 20 skips 10 rows and returns
        /// 10. Total counts every filtered user, not just the current page.
        /// </summary>
        private const string AlterProcedureSql = @"
ALTER PROCEDURE [users].[GetUsersRangeByInstallation]
    @IDInstallation int = -1,
    @RangeFrom int = 0,
    @RangeTo int = 0,
    @Total int OUTPUT,
    @ListRecordVersion int OUTPUT

    AS
BEGIN
    SET NOCOUNT ON;
    SELECT * INTO #FilteredUsers FROM Users WHERE IDInstallation = @IDInstallation AND Deleted = 0 AND StopProcessing = 0;
    SELECT * FROM #FilteredUsers ORDER BY UserType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
    SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #FilteredUsers);
    DROP TABLE #FilteredUsers
    SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND idsystem = 0 AND IDList = 2);
    IF @ListRecordVersion IS NULL
        BEGIN
            SET @ListRecordVersion = 1
            INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 2, 1)
        END
END;";
        /// <summary>
        /// The GUID is built from the namespace-qualified type name, so renaming or moving the
        /// class changes its input.
        /// </summary>
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27036).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 10);
        /// <summary>
        /// MemberwiseClone makes a shallow copy, which includes the Applied state held in the base
        /// class.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        /// <summary>
        /// Access through the interface goes straight to the base class, so both views share one
        /// Applied flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied {
            get => base.Applied;
            set => base.Applied = value;
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
