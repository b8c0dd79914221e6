/*
 * Replaces the body of [cKeys].[SetDeleted], which sets or clears the Deleted bit on one CKeys row
 * matched by installation, system and ID. The properties identify and date the step. ApplyUpdate
 * gates on connection readiness, runs the ALTER text through DatabaseUtils.ExecuteNonQuery, waits
 * for it and converts any failure into false.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Stateless apart from the cached ID and release date.
    /// </summary>
    public class Update10815 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // The ID is derived on first read from the DNS namespace and this type's full
                // name.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Edit stored procedure [cKeys].[SetDeleted]"; } }
        public override int SchemaVersion { get { return (int)10815; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set once, when the property is first read.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10815()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// The new modifier hides the base Clone. MemberwiseClone copies the cached fields as they
        /// stand.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // With all parameters defaulting to 0, a call such as @IDInstallation=4,
                // @IDSystem=1, @ID=9, @Deleted=1 marks that CKeys row deleted. Leaving out
                // @Deleted would clear the flag instead.
                string creaStatement = "ALTER PROCEDURE [cKeys].[SetDeleted]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "   @IDSystem int = 0,\r\n" +
                "   @ID int = 0,\r\n" +
                "   @Deleted bit = 0\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "   SET NOCOUNT OFF;\r\n" +
                "   UPDATE CKeys SET Deleted = @Deleted \r\n" +
                "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                "END;";

                // Runs the statement and blocks; Result is read only after Wait has returned.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // A not-ready connection and a thrown exception both end as false, so they cannot
                // be told apart.
                return false;
            }
        }
        #endregion //methods...
    }
}
