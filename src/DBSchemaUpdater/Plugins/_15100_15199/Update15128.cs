/*
 * Creates the stored procedure electronicKeys.GetElectronicProductsUsedInElectronicKeys. It
 * returns the distinct pairs of ProgrammingInfo_IDElectronicProductUsed and
 * IDElectronicProductAssigned for one installation and system. The class follows the common update
 * pattern: a cached ID and release date, forwarded applied flags, and a synchronous ApplyUpdate
 * that reports any failure as false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15128 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Computed on first read from the class's full name through GuidUtils.Create, then
                // cached.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("CREATE PROCEDURE [electronicKeys].[GetElectronicProductsUsedInElectronicKeys]"); } }

        public override int SchemaVersion
        { get { return 15128; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 10, 21);
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shallow copy; the cached fields and base-class state are copied as they are.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone(); }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return (base.Applied); }
            set { base.Applied = value; }
        }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return (base.AppliedDateTime); }
            set { base.AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return (false);
                }

                string Query;

                // CREATE fails if the procedure already exists or the electronicKeys schema does
                // not, and this method then returns false. Both parameters default to -1, so a
                // call without arguments matches only rows whose IDInstallation and IDSystem both
                // equal -1. DISTINCT collapses repeated pairs: three rows sharing product 5
                // assigned to 7 yield a single row. SET NOCOUNT OFF lets the row-count message
                // through.
                Query = "CREATE PROCEDURE [electronicKeys].[GetElectronicProductsUsedInElectronicKeys]\r\n" +
                   "   @IDInstallation int = -1,\r\n" +
                   "    @IDSystem int = -1\r\n" +
                   "   AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT OFF;   \r\n" +
                   "    SELECT DISTINCT ProgrammingInfo_IDElectronicProductUsed,IDElectronicProductAssigned\r\n" +
                   "            FROM electronicKeys WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +

                   "\r\n" +
                   "END ;";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Blocks until the batch has run. A faulted task throws here and ends in the
                // catch.
                Result.Wait();
                return (Result.Result);
            }
            catch
            {
                return (false);
            }
        }

        #endregion
    }
}
