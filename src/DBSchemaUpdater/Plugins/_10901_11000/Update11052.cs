/*
 * Creates users.GetLanguageFromSuperUser, schema step 11052. The procedure takes an installation
 * ID and returns the UserLanguage of the users in that installation whose UserType is 2. The
 * identity properties describe the step, and ApplyUpdate runs the CREATE script once over the
 * given connection, turning every outcome into a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11052 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Holds the lazily computed identifier. The default Guid value means it has not been
        /// derived yet.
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
            get { return "CREATE PROCEDURE [users].[GetLanguageFromSuperUser]"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11052; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Same lazy pattern as ID: the fixed value is stored on first read and returned
                // unchanged afterwards.
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 6, 10);
                }

                return _ReleaseDateTime;
            }
        }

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
                // A connection that is not ready makes the update report false without sending any
                // SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @IDInstallation defaults to 0 when a caller omits it. The SELECT returns one row
                // per matching user, so zero, one or several languages can come back.
                string query = "CREATE PROCEDURE [users].[GetLanguageFromSuperUser]\r\n"
                                                + "@IDInstallation int = 0\r\n"
                                                + "   AS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT ON;\r\n"
                                                + "   SELECT UserLanguage FROM Users WHERE IDInstallation = @IDInstallation AND UserType = 2;\r\n"
                                                + "END;";
                // The call is blocked on until it finishes, so the caller sees a completed result
                // rather than a pending task.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Catches failures from both the readiness check and the execution. CREATE fails
                // if the procedure already exists, and that shows up here as false.
                return false;
            }
        }

        #endregion
    }
}
