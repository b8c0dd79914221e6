/*
 * Defines one schema update step that creates the customers.SearchCustomers stored procedure. The
 * procedure looks up customers by display name, email or customer number and returns each match
 * with its system number. The ID and the release date are computed on first read and cached in
 * fields, and the version number is a constant. ApplyUpdate checks the connection, sends the
 * CREATE statement, blocks until it finishes and reports the outcome as a single bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Types;
using Optional;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27022 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Caches the ID. Guid.Empty marks it as not yet computed, so the getter recomputes it on
        /// any read while the field is still empty.
        /// </summary>
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // ToString on the type gives its namespace-qualified name,
                    // "DBSchemaUpdater.Plugins._27001_29000.Update27022", so renaming the class or
                    // moving its namespace changes the ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "CREATE PROCEDURE customers.SearchCustomers "; }
        }

        public override int SchemaVersion
        {
            get { return 27022; }
        }

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2017, 08, 31);
                }
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// This method hides the base Clone rather than overriding it, so a call through a
        /// base-class reference does not reach it. The shallow copy keeps both cached fields as
        /// they are.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // @Filter is used in LIKE exactly as passed, so the caller supplies any wildcards,
                // for example '%smi%'. It is nvarchar(max), so a filter of any length is kept
                // whole. A null filter matches no rows. UNION ALL keeps duplicates: a
                // customer whose name and email both match appears twice for each system. The
                // INNER JOIN drops customers with no Systems row.
                string sql = @"CREATE PROCEDURE [customers].[SearchCustomers] 
	@Filter nvarchar(max) = null
AS
BEGIN
	SET NOCOUNT ON;	
	                    
    SELECT	[Customers].[ID] as ID,
			[Customers].[DisplayName] as DisplayName,
			[Customers].[Email] as Email,
			[Customers].[CustomerNumber] as CustomerNumber,
			[Systems].[SystemNo] as CYMENEX
			FROM ([Systems] INNER JOIN [Customers] ON [Customers].[ID] = [Systems].[IDCustomer]) WHERE [Customers].[DisplayName] LIKE @Filter 
	UNION ALL
	 
	SELECT	[Customers].[ID] as ID,
			[Customers].[DisplayName] as DisplayName,
			[Customers].[Email] as Email,
			[Customers].[CustomerNumber] as CustomerNumber,
			[Systems].[SystemNo] as CYMENEX
			FROM ([Systems] INNER JOIN [Customers] ON [Customers].[ID] = [Systems].[IDCustomer]) WHERE [Customers].[Email] LIKE @Filter

	UNION ALL

	SELECT	[Customers].[ID] as ID,
			[Customers].[DisplayName] as DisplayName,
			[Customers].[Email] as Email,
			[Customers].[CustomerNumber] as CustomerNumber,
			[Systems].[SystemNo] as CYMENEX
			FROM ([Systems] INNER JOIN [Customers] ON [Customers].[ID] = [Systems].[IDCustomer]) WHERE [Customers].[CustomerNumber] LIKE @Filter 
end;";

                // The server rejects CREATE PROCEDURE when customers.SearchCustomers already
                // exists, so this step applies only to a database that lacks it. Each UNION ALL
                // branch selects the same five columns in the same order, and with no ORDER BY the
                // row order is not fixed. A customer with three Systems rows who matches only on
                // CustomerNumber yields three rows.
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);

                // Wait blocks the calling thread until the command finishes, and Result then
                // yields its bool.
                result.Wait();

                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
