/*
 * Redefines the stored procedure [systems].[GetSystemsRangeByInstallation] so it returns one page
 * of non-deleted systems whose customer has StopProcessing false and whose RestoreInfo_Status is
 * not 7. It also returns the total count of such systems and a list record version. ApplyUpdate
 * sends the whole ALTER text as one batch and waits on the task result.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27034 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
        public override int SchemaVersion
        {
            get
            {
                return 27034;
            }
        }

        private const string CreateProcedure = "ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] \r\n    @IDInstallation int = -1,\r\n    @RangeFrom int = 0,\r\n    @RangeTo int = 0,\r\n    @Total int OUTPUT,\r\n    @ListRecordVersion int OUTPUT\t\r\n    AS\r\nBEGIN\r\nSELECT [Systems].* , [Customers].StopProcessing\r\n    into #filteredSystems\r\n    FROM Systems INNER JOIN Customers \r\n    ON  Systems.IDCustomer = Customers.ID \r\n    WHERE Deleted = 0 \r\n    AND RestoreInfo_Status <> 7\r\n    AND StopProcessing = 'FALSE'\r\n    AND (@IDInstallation = 0 OR Systems.IDInstallation = @IDInstallation)\r\n\r\nSELECT * FROM #filteredSystems ORDER BY ID DESC OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY\t\r\nSELECT @TOTAL = (SELECT TOP 1 Count(1) FROM #filteredSystems);\r\nSET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 8);\r\n    IF @ListRecordVersion IS NULL  \r\n    BEGIN\r\n        SET @ListRecordVersion = 1\r\n        INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 8, 1)\r\n     END\r\n\r\nDROP TABLE #filteredSystems;\r\nEND";

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override string Description
        {
            get { return "Change procedure  [systems].[GetSystemsRangeByInstallation]  not to retrieve systems with blocked customers"; }
        }

        public override bool ApplyUpdate(object connection)
        {
            // The boolean from ExecuteNonQuery is the plugin's success value, and .Result blocks
            // until it is available.
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, CreateProcedure).Result;
        }

        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27034).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 3, 30, 0, 0, 0, System.DateTimeKind.Unspecified);
    }
}
