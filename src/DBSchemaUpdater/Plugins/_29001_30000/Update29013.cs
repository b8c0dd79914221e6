/*
 * Replaces systems.GetSystemsRangeByInstallation so that systems with no matching customer row are
 * kept in its results, as schema version 29013. ApplyUpdate sends the whole ALTER PROCEDURE text
 * as a single statement and returns that call's result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29013 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private const string UpdateProcedure = @"
ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation]
    @IDInstallation int = -1,
    @RangeFrom int = 0,
    @RangeTo int = 0,
    @Total int OUTPUT,
    @ListRecordVersion int OUTPUT
    AS
BEGIN
SELECT [Systems].* , [Customers].StopProcessing
    into #filteredSystems
    FROM Systems LEFT OUTER JOIN Customers
    ON  Systems.IDCustomer = Customers.ID
    WHERE Deleted = 0
    AND RestoreInfo_Status <> 7
    AND (StopProcessing = 'FALSE' OR StopProcessing IS NULL)
    AND (@IDInstallation = 0 OR Systems.IDInstallation = @IDInstallation)

SELECT * FROM #filteredSystems ORDER BY ID DESC OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY
SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #filteredSystems);
SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);
    IF @ListRecordVersion IS NULL
    BEGIN
        SET @ListRecordVersion = 1
        INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 8, 1)
     END

DROP TABLE #filteredSystems;
END";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }
        public override int SchemaVersion => 29013;

        public override string Description => "Update GetSystemsRangeByInstallation to support systems without customers";

        public override bool ApplyUpdate(object connection)
        {
            return DatabaseUtils.ExecuteNonQuery(connection, UpdateProcedure).Result;
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29013).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2019,2,4);

        #region Explicit Interface Implements
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
        #endregion
    }
}
