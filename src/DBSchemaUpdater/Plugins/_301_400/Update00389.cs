/*
 * Creates the dbo.CompanyCounters table as the update for schema version 389. The table has an
 * AACompanyCode column and seven int counters, all NOT NULL. ApplyUpdate checks the connection,
 * sends one CREATE TABLE batch, waits for it and returns its bool result. A failed check or any
 * exception gives false.
 */
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00389 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID, filled on its first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;


        #region Public Methods

        /// <summary>
        ///  Gets an updater plugin Unique ID to prevent duplicities.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Derived from the full type name once, then reused.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

                return _Guid;
            }

        }
        /// <summary>
        /// Gets plugin description
        /// </summary>
        public override string Description => "Creation of the CompanyCounters table";

        /// <summary>
        /// Provides database schema version to which must be applied this change
        /// </summary>
        public override int SchemaVersion => 389;

        /// <summary>
        /// Gets the plugin implementation date
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? (_ReleaseDateTime = new DateTime(2014, 11, 3)) : _ReleaseDateTime;


        /// <summary>
        /// Shallow copy that keeps any already cached ID and release date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }



        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // No column has a default, so every insert must supply all eight values. CREATE
                // TABLE errors if the table already exists, and the catch below turns that error
                // into false.
                string query = @"CREATE TABLE [dbo].[CompanyCounters](
    [AACompanyCode] [tinyint] NOT NULL,
    [NextIDDownloader] [int] NOT NULL,
    [NextIDBootloader] [int] NOT NULL,
   [NextIDFirmware] [int] NOT NULL,
   [NextIDAAKey] [int] NOT NULL,
   [NextIDElectronicProduct] [int] NOT NULL,
   [NextMasterAAKeyHWUID] [int] NOT NULL,
    [NextAAKeyHWUID] [int] NOT NULL
);";

                // Waits on the task so the table exists before the method returns.
                var result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }


        #endregion
    }
}
