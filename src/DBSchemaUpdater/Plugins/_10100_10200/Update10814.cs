/*
 * Replaces the body of [cylinders].[SetDeleted], which flips the Deleted bit on one Cylinders row
 * instead of removing the row. The properties identify and date the step. ApplyUpdate returns
 * false without sending anything when the connection is not ready. Otherwise it sends the ALTER
 * text, blocks until it completes and passes back the task's bool, or false on any exception.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Holds only lazily filled identity values; the work happens in ApplyUpdate.
    /// </summary>
    public class Update10814 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The GUID comes from the DNS namespace and the full type name, and is computed
                // once per instance.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Edit stored procedure [cylinders].[SetDeleted]"; } }
        public override int SchemaVersion { get { return (int)10814; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Lazily assigned; the default DateTime marks the value as not yet set.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10814()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// A shallow copy, so the clone shares nothing but the two value-type caches.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Every parameter defaults to 0, so leaving out @Deleted clears the flag. For
                // example, a call with @IDInstallation=1, @IDSystem=2 and @ID=3 sets Deleted to 0
                // on that row. NOCOUNT OFF keeps the updated-row count visible to callers.
                string creaStatement = "ALTER PROCEDURE [cylinders].[SetDeleted]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "   @IDSystem int = 0,\r\n" +
                "   @ID int = 0,\r\n" +
                "   @Deleted bit = 0\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT OFF;\r\n" +
                "   UPDATE Cylinders SET Deleted = @Deleted \r\n" +
                "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                "END;";

                // The task's bool becomes the method result after Wait returns.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Maps every error to false, so a retry decision can only use the bool.
                return false;
            }
        }
        #endregion //methods...
    }
}
