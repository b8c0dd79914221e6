/*
 * Creates the stored procedure [keyGroups].[ChangeTotalOfElectronicKeys], which adjusts a key
 * group's TotalOfElectronicKeys counter by a signed delta instead of overwriting it. The
 * properties identify and date the step. ApplyUpdate checks the connection, runs the CREATE text
 * and returns the bool result of the execution task, or false on any exception.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// A single-purpose schema step with only cached identity values as state.
    /// </summary>
    public class Update10819 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed from the DNS namespace and the full type name when first needed.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Add stored procedure [keyGroups].[ChangeTotalOfElectronicKeys]"; } }
        public override int SchemaVersion { get { return (int)10819; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set lazily on first read.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10819()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// A shallow copy, declared new so it hides the base method.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The counter moves by @TotalChange, which may be negative. A total of 5 with
                // @TotalChange = -2 becomes 3, and with +4 it becomes 9. The default of 0 leaves
                // the value unchanged. If the column is NULL, the sum stays NULL. The group is
                // matched on ID = @IDKeyGroup within the installation and system, and NOCOUNT OFF
                // reports whether a row was hit.
                string creaStatement = "CREATE PROCEDURE [keyGroups].[ChangeTotalOfElectronicKeys]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "   @IDSystem int = 0,\r\n" +
                "    @IDKeyGroup int = 0,\r\n" +
                "    @TotalChange int = 0\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "    SET NOCOUNT OFF;\r\n" +
                "     UPDATE dbo.KeyGroups \r\n" +
                "            SET TotalOfElectronicKeys = TotalOfElectronicKeys + @TotalChange \r\n" +
                "            WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)\r\n" +
                "END;";

                // Executes the CREATE and blocks until it completes, then returns the bool result.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every error, including an already existing procedure, surfaces as false.
                return false;
            }
        }
        #endregion //methods...
    }
}
