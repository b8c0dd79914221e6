/*
 * Defines the schema update that rewrites [Sessions].[GetSession] so its result includes
 * WorkingSystemType. ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as one
 * command, blocks on the returned task and returns its bool, mapping any exception to false. ID
 * and ReleaseDateTime are cached after their first computation.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10883 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // The ID is computed from the type name once, then reused.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Change the stored procedure [sessions].[GetSession] to handle the WorkingSystemType"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10883; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 28);
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, and new hides the base method.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is executed when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The two bits choose among four SELECTs on the session with @AccessToken. Both at
                // 0 returns the fixed column list without UserRights and InstallationRights. User
                // only adds UserRights, and installation only adds InstallationRights. Both at 1,
                // the default, runs SELECT *, so its shape follows the Sessions table, including
                // WorkingSystemType. Each branch ends with RETURN, so at most one result set is
                // produced. A NULL passed for either bit matches no branch and yields none. SET
                // NOCOUNT ON keeps row-count messages out of the reply.
                string commandText = "ALTER PROCEDURE [Sessions].[GetSession]\r\n" +
               "@AccessToken char(88),\r\n" +
               "@HandleUserRights bit = 1,\r\n" +
               "@HandleInstallationRights bit = 1\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "\r\n" +
               "   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)\r\n" +
               "   BEGIN\r\n" +
               "      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
               "            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, ProgramType, Flags\r\n" +
               "          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
               "      RETURN;\r\n" +
               "   END\r\n" +
               "\r\n" +
               "   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 1)\r\n" +
               "   BEGIN\r\n" +
               "      SELECT * FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
               "      RETURN;\r\n" +
               "   END\r\n" +
               "\r\n" +
               "   IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 0)\r\n" +
               "   BEGIN\r\n" +
               "      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
               "            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, UserRights, \r\n" +
               "            ProgramType, Flags\r\n" +
               "          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
               "      RETURN;\r\n" +
               "   END\r\n" +
               "\r\n" +
               "   IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)\r\n" +
               "   BEGIN\r\n" +
               "      SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
               "            ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, InstallationRights, \r\n" +
               "            ProgramType, Flags\r\n" +
               "          FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
               "      RETURN;\r\n" +
               "   END\r\n" +
               "   \r\n" +
               "END;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                exeTask.Wait();

                // The bool comes from DatabaseUtils.ExecuteNonQuery once Wait has returned.
                return exeTask.Result;
            }
            catch
            {
                // Exceptions of any kind end the update with false.
                return false;
            }
        }

        #endregion
    }
}
