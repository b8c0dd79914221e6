/*
 * Rewrites the stored procedure [cKeys].[DeleteCKeyByID] so that it deletes the single dbo.CKeys
 * row identified by installation, system and ID. The properties identify and date the step.
 * ApplyUpdate checks that the connection is ready, sends the ALTER text, waits for it and returns
 * true only when the execution task yields true.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// A single schema step that keeps no state beyond its two cached property values.
    /// </summary>
    public class Update10813 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Computed on first access from the DNS namespace and the full type name, then
                // reused.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Edit stored procedure [cKeys].[DeleteCKeyByID]"; } }
        public override int SchemaVersion { get { return (int)10813; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled on the first read; later reads skip the construction.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10813()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// This is a shallow copy via MemberwiseClone. Because it is declared new, a call made
        /// through a DatabaseUpdatePluginBase-typed reference reaches the base Clone instead.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // ALTER needs the procedure to exist already. The DELETE filters on all three
                // keys, so rows in other installations or systems that share the same ID stay
                // untouched.
                string creaStatement = "ALTER PROCEDURE [cKeys].[DeleteCKeyByID]\r\n" +
                     "   @IDInstallation int,\r\n" +
                "   @IDSystem int,\r\n" +
                "   @ID int\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT OFF;\r\n" +
                "   DELETE FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                // Waits synchronously; Result then returns the bool produced by
                // DatabaseUtils.ExecuteNonQuery.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including one from a faulted task, comes back as false.
                return false;
            }
        }
        #endregion //methods...
    }
}
