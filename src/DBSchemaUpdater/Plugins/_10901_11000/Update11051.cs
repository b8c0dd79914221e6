/*
 * Adds a stored procedure, installations.GetIDInstallations, that returns the ID column of every
 * row in the Installations table, as schema-update step 11051. The properties identify the step,
 * and ApplyUpdate runs the CREATE script once over the given connection. ApplyUpdate reports
 * success or failure as a bool instead of throwing.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11051 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Cached identifier. While it still holds the default Guid, the ID getter computes it from
        /// the runtime type name and stores it here.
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
            get { return "CREATE PROCEDURE [installations].[GetIDInstallations]"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11051; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 6, 10);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy made with MemberwiseClone, so the clone starts with whatever _Guid and
        /// _ReleaseDateTime values this instance has already cached.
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

                string query = "CREATE PROCEDURE [installations].[GetIDInstallations]"
                                                + "\r\n   AS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT ON;\r\n"
                                                + "   SELECT ID FROM Installations;\r\n"
                                                + "END;";
                // The helper returns a task. Wait blocks until the script has run, so the result
                // read below is final before the method returns.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Any failure becomes false, including a script error rethrown by Wait. In SQL
                // Server, CREATE PROCEDURE fails when the procedure already exists, so a second
                // run reports false.
                return false;
            }
        }

        #endregion
    }
}
