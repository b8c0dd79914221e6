/*
 * Creates the stored procedure [keyGroups].[CheckIfAnyElectronicKeyExported]. It answers through
 * its integer return value, not a result set, whether any electronic key in a given group has the
 * 4 bit set in Lockings. The properties describe the step. ApplyUpdate sends the CREATE text over
 * the given connection, waits and returns the execution outcome, or false on a not-ready
 * connection or any exception.
 */
using System;
using System.Linq;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Keeps only the two lazily filled caches as state.
    /// </summary>
    public class Update10820 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region fields...
        Guid _Guid;
        DateTime _ReleaseDateTime;
        #endregion //fields...

        #region properties...
        public override Guid ID
        {
            get
            {
                // Derived on first read from the DNS namespace and the full type name, then
                // stored.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Add stored procedure [keyGroups].[CheckIfAnyElectronicKeyExported]"; } }
        public override int SchemaVersion { get { return (int)10820; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned once, when first requested.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10820()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// Shallow copy via MemberwiseClone; hides the base Clone.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // EXISTS stops at the first qualifying row, and TOP 1 1 selects a constant instead
                // of columns. A key with Lockings = 5 gives 5 & 4 = 4, which is non-zero, so the
                // procedure returns 1. A key with Lockings = 3 gives 0 and does not count. With no
                // matching key, it returns 0. Callers must read the return value, because NOCOUNT
                // ON and the absence of a SELECT mean no rows come back.
                string creaStatement = "CREATE PROCEDURE [keyGroups].[CheckIfAnyElectronicKeyExported]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "    @IDSystem int = 0,\r\n" +
                "    @IDKeyGroup int = 0   \r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT ON;   \r\n" +
                "\r\n" +
                "   IF EXISTS\r\n" +
                "         (SELECT TOP 1 1 from dbo.ElectronicKeys where \r\n" +
                 "         (IDInstallation = @IDInstallation) AND \r\n" +
                 "         (IDSystem = @IDSystem) AND\r\n" +
                 "         (IDKeyGroup = @IDKeyGroup) AND\r\n" +
                 "         ((Lockings & 4) <> 0))\r\n" +
                 "         RETURN 1\r\n" +
                 "      ELSE\r\n" +
                 "         RETURN 0\r\n" +
                 "         \r\n" +
                 "   \r\n" +
                "END;";

                // Runs the CREATE and waits for it to finish.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Collapses every failure into false.
                return false;
            }
        }
        #endregion //methods...
    }
}
