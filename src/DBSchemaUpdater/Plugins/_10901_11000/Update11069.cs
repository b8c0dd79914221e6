/*
 * Creates keyAccesses.TransferKeyAccessesToReseller, schema step 11069. The procedure moves
 * KeyAccesses rows from one installation and system pair to another by rewriting their
 * IDInstallation and IDSystem columns. ApplyUpdate checks the connection, sends the CREATE script
 * and waits for it, turning any exception into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11069 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Cache for ID. It stays at the default Guid until the getter first runs.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // The identifier is built from the runtime type name, computed once per
                    // instance and kept in _Guid.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "CREATE PROCEDURE [keyAccesses].[TransferKeyAccessesToReseller]"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11069; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 1);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Returns a shallow copy that carries over any values already cached in _Guid and
        /// _ReleaseDateTime.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // None of the four parameters has a default, so every call must pass all of them.
                // Example: @FromReseller 5, @FromIDSystem 2, @ToReseller 8 and @ToIDSystem 3
                // rewrite every row with IDInstallation 5 and IDSystem 2 to IDInstallation 8 and
                // IDSystem 3. Rows of other systems in installation 5 stay unchanged. SET NOCOUNT
                // OFF keeps the affected-row count in the messages the server returns.
                string query = "CREATE PROCEDURE [keyAccesses].[TransferKeyAccessesToReseller]"
                                                + "\r\n   @FromReseller int,  "
                                                + "\r\n   @ToReseller int,  "
                                                + "\r\n    @FromIDSystem int,"
                                                + "\r\n    @ToIDSystem int"
                                                + "\r\nAS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT OFF;\r\n"                                                
                                                + "\r\n    UPDATE KeyAccesses SET"
                                                    + "\r\n        IDInstallation = @ToReseller,"
                                                    + "\r\n        IDSystem = @ToIDSystem WHERE IDInstallation = @FromReseller And IDSystem = @FromIDSystem"
                                                + "\r\nEND;";
                // Runs the script and blocks on the returned task, so ApplyUpdate returns only
                // after the server has answered.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Any exception, such as the procedure already existing, is reported as false
                // rather than propagated.
                return false;
            }
        }

        #endregion
    }
}
