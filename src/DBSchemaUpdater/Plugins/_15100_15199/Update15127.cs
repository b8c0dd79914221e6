/*
 * Creates the stored procedure [cylinders].[GetElectronicProductsUsedInCylinders]. For one
 * installation and system, the procedure returns each distinct combination of the side A and side
 * B electronic product columns. The plugin reports a cached ID, a fixed schema version and a
 * cached release date. ApplyUpdate runs the script synchronously on the given connection and turns
 * every failure into false.
 */
using System;
using System.Threading.Tasks;
using UT = DBSchemaUpdater.Utils;
using IEAT = Interfaces.Entities.AdminTool;
using DBSU = DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15127: DBSU.DatabaseUpdatePluginBase, IEAT.IDatabaseUpdatePlugin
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
                // The ID is built from the type's full name, so renaming the class or moving it to
                // another namespace changes what GuidUtils.Create receives. The result is cached
                // after the first read.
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
                return "CREATE PROCEDURE [cylinders].[GetElectronicProductsUsedInCylinders]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 15127;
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
            // MemberwiseClone copies _Guid and _ReleaseDateTime, so a clone taken after those
            // properties were read reuses the cached values.
            return (IEAT.IDatabaseUpdatePlugin)(MemberwiseClone());
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection check fails, the script is never sent.
                if (!DBSU.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE fails if the procedure already exists, so a second run returns
                // false. Both parameters default to -1 and are compared with =, so a call that
                // omits them only matches rows storing -1. DISTINCT works on all four columns
                // together: two rows with equal side A values but different side B values both
                // appear.
                string query =
                    "CREATE PROCEDURE [cylinders].[GetElectronicProductsUsedInCylinders] \r\n" +
                    "   @IDInstallation int = -1,\r\n" +
                    "    @IDSystem int = -1\r\n" +
                    "   AS\r\n" +
                    "BEGIN\r\n" +
                    "   SET NOCOUNT OFF;   \r\n" +
                    "    SELECT DISTINCT ProgrammingInfoA_IDElectronicProductUsed,IDElectronicProductAssignedA,ProgrammingInfoB_IDElectronicProductUsed,IDElectronicProductAssignedB \r\n" +
                    "        FROM cylinders WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
                    "END;";

                Task<bool> task = DBSU.DatabaseUtils.ExecuteNonQuery(connection, query);
                // If the task faults, Wait throws an AggregateException, and the catch turns it
                // into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
