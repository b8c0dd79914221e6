/*
 * Replaces the body of the existing Sessions.GetSession stored procedure with one that can also
 * return the ContextData column. The procedure looks up session rows by access token and chooses
 * its column list from three bit flags, which decide whether UserRights, InstallationRights and
 * ContextData are included. ApplyUpdate checks the connection, sends the ALTER PROCEDURE batch and
 * blocks until it completes. Any failure is turned into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15101 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        /// <summary>
        /// Holds the lazily computed ID. The default Guid value means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Holds the lazily set release date. The default DateTime value means it has not been set
        /// yet.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Computed once through GuidUtils.Create. The only input that differs between
                // update classes is GetType().ToString(), the namespace-qualified class name.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("Change the Stored PRocedure [sessions].[GetSession] to handle the ContextData too"); } }

        public override int SchemaVersion
        { get { return 15101; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 10, 13);
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shallow copy through MemberwiseClone, so the clone carries the cached ID and release
        /// date along with the base-class fields.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone(); }

        /// <summary>
        /// Both explicit interface properties forward to the base class, so reads and writes made
        /// through the interface or through DatabaseUpdatePluginBase share one stored value.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return (base.Applied); }
            set { base.Applied = value; }
        }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return (base.AppliedDateTime); }
            set { base.AppliedDateTime = value; }
        }

        /// <summary>
        /// Returns true only when the connection is ready and the task from ExecuteNonQuery
        /// completes with true.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, nothing is sent and the result is false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return (false);
                }

                // Column order differs between branches. With only user rights requested,
                // UserRights comes before ProgramType, while with both rights flags set it follows
                // Flags. The ContextData branch with both rights flags uses SELECT *, which
                // returns every Sessions column in table order. Code reading the result by
                // position has to allow for this.
                string Query;
                // ALTER needs [Sessions].[GetSession] to exist already. The branches that name
                // ContextData need the column added by update 15100, or the batch fails on an
                // invalid column and this method returns false. All three flags default to 1, so a
                // call that passes only @AccessToken gets SELECT *. Each flag combination has its
                // own SELECT followed by RETURN, so at most one result set comes back. If any flag
                // is passed as NULL, no IF condition is true and the procedure returns no result
                // set. SET NOCOUNT ON suppresses row-count messages.
                Query = "ALTER PROCEDURE [Sessions].[GetSession]\r\n" +
                   "@AccessToken char(88),\r\n" +
                   "@HandleUserRights bit = 1,\r\n" +
                   "@HandleInstallationRights bit = 1,\r\n" +
                   "@LoadContextData bit = 1\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +
                   "   SET NOCOUNT ON;   \r\n" +

                   "\r\n" +
                   "   IF (@LoadContextData = 0)\r\n" +
                   "   BEGIN\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, \r\n" +
                   "                ProgramType, Flags\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 1)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, \r\n" +
                   "                ProgramType, Flags, UserRights, InstallationRights\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 0)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, \r\n" +
                   "            UserRights, ProgramType, Flags\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, \r\n" +
                   "               WorkingSystemIDSystem, WorkingSystemType, InstallationRights, ProgramType, Flags\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +
                   "   END\r\n" +

                   "\r\n" +
                   "   IF (@LoadContextData = 1)\r\n" +
                   "   BEGIN\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 0)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, \r\n" +
                   "            ProgramType, Flags, ContextData\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 1)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT * FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 1) AND (@HandleInstallationRights = 0)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, \r\n" +
                   "               WorkingSystemType, UserRights, ProgramType, Flags, ContextData\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +

                   "\r\n" +
                   "      IF (@HandleUserRights = 0) AND (@HandleInstallationRights = 1)\r\n" +
                   "      BEGIN\r\n" +
                   "         SELECT SessionType, Username, AccessToken, RefreshToken, AccessTokenExpiration, RefreshTokenExpiration,\r\n" +
                   "               ClientIPAddress, SessionStart, UserType, IDInstallation, IDUser, AACompanyCode, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, \r\n" +
                   "                InstallationRights, ProgramType, Flags, ContextData\r\n" +
                   "            FROM dbo.Sessions WHERE (AccessToken = @AccessToken);\r\n" +
                   "         RETURN;\r\n" +
                   "      END\r\n" +
                   "   END\r\n" +
                   "   \r\n" +
                   "END;";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Blocks the calling thread until the batch has run. An exception from a faulted
                // task is caught below.
                Result.Wait();
                return (Result.Result);
            }
            catch
            {
                // Every exception, whether from the readiness check, the call or Wait, is reported
                // as false. The return value therefore does not tell a SQL error apart from an
                // unready connection.
                return (false);
            }
        }

        #endregion
    }
}
