/*
 * Rewrites [electronicKeys].[DeleteElectronicKeyByID] so that it deletes the dbo.ElectronicKeys
 * row matched on installation, system and ID together. The descriptive properties identify the
 * step. ApplyUpdate sends the ALTER statement over the given connection, blocks until it finishes
 * and returns the execution result, or false when the connection is not ready or anything throws.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// One schema step whose only state is two lazily filled caches.
    /// </summary>
    public class Update10816 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Built from the DNS namespace and the full type name on first access, then kept.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Edit stored procedure [electronicKeys].[DeleteElectronicKeyByID]"; } }
        public override int SchemaVersion { get { return (int)10816; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The cache field holds its default until the first read assigns the date.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10816()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// Gives a shallow copy. Because it hides rather than overrides the base method, the
        /// reference type used at the call decides which Clone runs.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure must already exist for ALTER to succeed. The three-key filter
                // limits the DELETE to one installation and system, and NOCOUNT OFF reports how
                // many rows were removed.
                string creaStatement = "ALTER PROCEDURE [electronicKeys].[DeleteElectronicKeyByID]\r\n" +
                "   @IDInstallation int,\r\n" +
                "   @IDSystem int,\r\n" +
                "   @ID int\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT OFF;\r\n" +
                "   DELETE FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                "END;";

                // ExecuteNonQuery hands back a task; Wait blocks until it completes, and Result
                // supplies the bool that is returned.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Catches all exceptions, including the AggregateException from a faulted Wait.
                return false;
            }
        }
        #endregion //methods...
    }
}
