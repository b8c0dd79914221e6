/*
 * Redefines an existing customer search procedure so that it can also narrow results by each
 * customer's StopProcessing flag, while still matching the LIKE filter against display name, email
 * or customer number. ApplyUpdate sends the ALTER text through the shared helper and blocks on its
 * result. The ID is computed from the type name.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27046 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone gives a shallow copy, which is enough here because the only fields
            // are a Guid and a DateTime, both value types.
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27046;
        /// <inheritdoc />
        public override string Description => "Alter stored procedure [customers].[SearchCustomers] to filter out customers whose data have been restricted for processing";

        private const string AlterSearchCustomersProcedure = @"
ALTER PROCEDURE [customers].[SearchCustomers] 
                @Filter nvarchar(max) = null,
                @StopProcessing bit = null
AS
BEGIN
    SET NOCOUNT ON;
    SELECT [Customers].[ID] as ID,
        [Customers].[DisplayName] as DisplayName,
        [Customers].[Email] as Email,
        [Customers].[CustomerNumber] as CustomerNumber,
        [Systems].[SystemNo] as CYMENEX
        FROM [Systems] INNER JOIN [Customers] ON [Customers].[ID] = [Systems].[IDCustomer]
        WHERE ((@StopProcessing IS NOT NULL AND [Customers].[StopProcessing] = @StopProcessing)
            OR @StopProcessing IS NULL)
                AND 
            ([Customers].[DisplayName] LIKE @Filter 
            OR [Customers].[Email] LIKE @Filter
            OR [Customers].[CustomerNumber] LIKE @Filter)
END;";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            // ALTER needs the procedure to exist already.
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, AlterSearchCustomersProcedure).Result;
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27046).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 24, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
