/*
 * Creates the stored procedure [systems].[GetSystemTypeByID], which reads the SystemType column of
 * one dbo.Systems row by installation and ID. The properties describe the step. ApplyUpdate sends
 * the CREATE text over the supplied connection and returns the execution result, or false when the
 * connection is not ready or any exception occurs.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// A schema step whose only state is two lazily computed values.
    /// </summary>
    public class Update10818 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                // Derived from the DNS namespace and the full type name the first time it is read.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Add stored procedure [systems].[GetSystemTypeByID]"; } }
        public override int SchemaVersion { get { return (int)10818; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on first access and then reused.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10818()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// Hides the base Clone; the copy is shallow.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Unlike the delete and flag procedures, this one filters on installation and ID
                // only, with no system key. SET NOCOUNT ON suppresses row-count messages, so only
                // the result set comes back. It is empty when no row matches, for example when
                // both parameters are left at their default of 0 and no row has those values.
                string creaStatement = "CREATE PROCEDURE [systems].[GetSystemTypeByID]\r\n" +
                     "   @IDInstallation int = 0,\r\n" +
                "   @ID int = 0\r\n" +
                "AS\r\n" +
                "BEGIN\r\n" +
                "    SET NOCOUNT ON;\r\n" +
                "     SELECT SystemType FROM dbo.Systems WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                "END;";

                // Sends the CREATE and blocks, then returns the task's bool.
                var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes false. CREATE also fails if the procedure already exists.
                return false;
            }
        }
        #endregion //methods...
    }
}
