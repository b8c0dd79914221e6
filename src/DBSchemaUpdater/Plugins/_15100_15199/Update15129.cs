/*
 * Creates the stored procedure [cKeys].[GetElectronicProductsUsedInCKeys]. For one installation
 * and system, it returns each distinct pair of the used and assigned electronic product columns
 * from cKeys. The identity properties are cached on first read. ApplyUpdate sends the script
 * synchronously and returns true only when the execution task yields true.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using UT = DBSchemaUpdater.Utils;
using IEAT = Interfaces.Entities.AdminTool;
using DBSU = DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15129: DBSU.DatabaseUpdatePluginBase, IEAT.IDatabaseUpdatePlugin
    {
        #region Variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Caches a value derived from the type's full name, so renaming or moving the
                // class changes the ID.
                if (_Guid == default(Guid))
                {
                    _Guid = UT.Misc.GuidUtils.Create(UT.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "CREATE PROCEDURE [cKeys].[GetElectronicProductsUsedInCKeys]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 15129;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 21);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        public IEAT.IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy, and any already computed ID and release date carry over to
            // the clone.
            return (IEAT.IDatabaseUpdatePlugin)(MemberwiseClone());
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the update with false and runs nothing.
                if (!DBSU.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Running this CREATE against a database that already has the procedure fails and
                // yields false. With the -1 defaults, a call without arguments returns only rows
                // whose IDInstallation and IDSystem are both -1. DISTINCT compares the two columns
                // as a pair: rows (3,4) and (3,5) are both returned.
                string query =
                    "CREATE PROCEDURE [cKeys].[GetElectronicProductsUsedInCKeys]\r\n" +
                    "   @IDInstallation int = -1,\r\n" +
                    "    @IDSystem int = -1\r\n" +
                    "   AS\r\n" +
                    "BEGIN\r\n" +
                    "   SET NOCOUNT OFF;   \r\n" +
                    "    SELECT DISTINCT ProgrammingInfo_IDElectronicProductUsed,IDElectronicProductAssigned\r\n" +
                    "        FROM cKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
                    "\r\n" +
                    "END ;";

                Task<bool> task = DBSU.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the caller until the script finishes. A faulted task throws here and
                // reaches the catch.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every exception, including one from the connection check, is reported as false
                // rather than rethrown.
                return false;
            }
        }

        #endregion
    }
}
