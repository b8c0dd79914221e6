/*
 * Creates the stored procedure [electronicKeys].[SetDeleted], which sets the Deleted bit on one
 * ElectronicKeys row matched by installation, system and ID. Because the statement is CREATE, it
 * succeeds only where no procedure of that name exists yet. A failure caused by an existing
 * procedure comes back from ApplyUpdate as false like any other error.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Holds no state besides the cached ID and release date.
    /// </summary>
    public class Update10817 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Lazily derived from the DNS namespace and the full type name.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Edit stored procedure [electornicKeys].[SetDeleted]"; } }
        public override int SchemaVersion { get { return (int)10817; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned the first time the property is read.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10817()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// A shallow MemberwiseClone copy, exposed through the plugin interface type.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // All parameters default to 0, so a call that supplies only the keys clears
                // Deleted on the matching row. For example, keys 1, 2 and 5 with @Deleted=1 mark
                // that row deleted. The UPDATE's row count is returned because NOCOUNT is OFF.
                string creaStatement = "CREATE PROCEDURE [electronicKeys].[SetDeleted]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "   @IDSystem int = 0,\r\n" +
                "   @ID int = 0,\r\n" +
                "   @Deleted bit = 0\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT OFF;\r\n" +
                "   UPDATE ElectronicKeys SET Deleted = @Deleted \r\n" +
                "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                "END;";

                // Runs the CREATE and blocks until it finishes.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Errors, including a name clash with an existing procedure, are reported only as
                // false.
                return false;
            }
        }
        #endregion //methods...
    }
}
