/*
 * Defines schema-update step 15115, which redefines [Sessions].[CreateSession] so a new session
 * row can also carry ContextData. ApplyUpdate checks the connection, executes a single ALTER
 * PROCEDURE batch, blocks on the returned task and returns false on any exception. The ID and
 * release date are cached on first read. Applied and AppliedDateTime are forwarded to the base
 * class.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{


    public class Update15115 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is derived from the runtime type name the first time it is read, so a
                    // subclass would get its own ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [sessions].[CreateSession] to handle the ContextData";
            }
        }
        
        public override int SchemaVersion 
        {
            get 
            {
                return 15115;
            }
        }

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 17);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection cannot take a command, the method stops before building or
                // sending any SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                
                // Each call inserts one dbo.Sessions row. The tokens are fixed-width char(88) and
                // the client address is char(39). WorkingSystemIDInstallation,
                // WorkingSystemIDSystem and WorkingSystemType are always written as 0. UserRights,
                // InstallationRights and ContextData default to NULL, so a caller that omits
                // @ContextData still succeeds and stores NULL in that column. ALTER requires the
                // procedure to exist already.
                string CommandText = "ALTER PROCEDURE [Sessions].[CreateSession]\r\n@AccessToken char(88),\r\n@RefreshToken char(88),\r\n@Username nchar(50),\r\n@SessionType TinyInt,\r\n@AccessTokenExpiration datetime2,\r\n@RefreshTokenExpiration datetime2,\r\n@ClientIPAddress char(39),\r\n@SessionStart datetime2,\r\n@UserType Tinyint,\r\n@AACompanyCode TinyInt,\r\n@IDInstallation Int,\r\n@IDUser int,\r\n@ProgramType TinyInt,\r\n@Flags Int,\r\n@UserRights varBinary(8000) = null,\r\n@InstallationRights varBinary(2000) = null,\r\n@ContextData varBinary(2000) = null\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, \r\n            UserType, AACompanyCode, IDInstallation, IDUser, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, UserRights, InstallationRights, \r\n            ProgramType, Flags, ContextData) \r\n    VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, @ClientIPAddress, @SessionStart, \r\n            @UserType, @AACompanyCode, @IDInstallation, @IDUser, 0, 0, 0, @UserRights, @InstallationRights, @ProgramType, @Flags, @ContextData);\r\nEND;";

                Task<bool> ResultTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // This blocks the caller until the database has answered.
                ResultTask.Wait();
                return ResultTask.Result;
            }
            catch
            {
                // Any failure, from the readiness check through the wait, ends here as false, and
                // the caller receives no error detail.
                return false;
            }
        }

        #region Explicit implementations
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion Explicit implementations
    }
}
