/*
 * Changes the stored procedure [companyCounters].[GetNextIDFirmware] so that it hands out the next
 * firmware number from the CompanyCounters table. ApplyUpdate checks the connection and sends one
 * ALTER PROCEDURE batch through DatabaseUtils. It then blocks until the task ends, and any failure
 * becomes false. The remaining properties only describe the plugin and never touch the database.
 */
using DBSchemaUpdater.Plugins._10100_10200;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.IO;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>Implementation of database update plugin. Changes to be applied are implemented here.</summary>
    public class Update10724 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        /// <summary>
        /// Cached result of the ID getter; Guid.Empty means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Members

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                // Computed on the first read from the DNS namespace and the full type name, so
                // renaming or moving the class changes the input.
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
                return  "Alter stored procedure [companyCounters].[GetNextIDFirmware] ";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 10724;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 03, 14);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy. Because it is declared with new, a call through a DatabaseUpdatePluginBase
        /// reference reaches the base Clone instead of this one.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion IDatabaseUpdatePlugin Members

        #region Methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Adds one to NextIDFirmware in every CompanyCounters row, then selects the new
                // value minus one. For example, with 41 stored, the row becomes 42 and 41 is
                // returned. XACT_ABORT rolls the increment back if a later statement in the
                // transaction fails.
                String sql = @"ALTER PROCEDURE [companyCounters].[GetNextIDFirmware]
AS
BEGIN
   SET NOCOUNT ON;
   SET XACT_ABORT ON;
   BEGIN TRANSACTION;
   UPDATE CompanyCounters SET NextIDFirmware = NextIDFirmware + 1
   SELECT NextIDFirmware - 1 FROM CompanyCounters 
   COMMIT TRANSACTION;
END;";
                Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods
    }
}
