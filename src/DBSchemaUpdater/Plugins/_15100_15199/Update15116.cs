/*
 * Defines schema-update step 15116, which redefines [Sessions].[UpdateSession] with an extra
 * optional @ContextData parameter. ApplyUpdate checks that the connection can run a command, sends
 * the ALTER batch through DatabaseUtils.ExecuteNonQuery, waits for it and returns the outcome,
 * with exceptions mapped to false. Update15117 alters the same procedure, so whichever of the two
 * runs last sets its final body.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{


    public class Update15116 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is computed on first read from the runtime type name and cached in
                    // _Guid.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [sessions].[UpdateSession] to handle the ContextData";
            }
        }
        
        public override int SchemaVersion 
        {
            get 
            {
                return 15116;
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
            // The clone is shallow, so it carries the cached ID, release date and applied state of
            // this instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                
                // The update targets rows whose Username and RefreshToken both match. It writes
                // @RefreshToken back into the same column, so a call leaves the stored refresh
                // token value as it was. AccessToken, both expirations and Flags are overwritten
                // on every matching row. The three varbinary parameters are optional and default
                // to NULL.
                string CommandText = "ALTER PROCEDURE [Sessions].[UpdateSession]\r\n@Username nchar(50),\r\n@AccessToken char(88),\r\n@RefreshToken char(88),\r\n@AccessTokenExpiration datetime2,\r\n@RefreshTokenExpiration datetime2,\r\n@Flags Int,\r\n@UserRights varbinary(8000) = null,\r\n@InstallationRights varbinary(2000) = null,\r\n@ContextData varBinary(2000) = null\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE dbo.Sessions SET \r\n        AccessToken = @AccessToken,\r\n        RefreshToken = @RefreshToken,\r\n        AccessTokenExpiration = @AccessTokenExpiration, \r\n        RefreshTokenExpiration = @RefreshTokenExpiration,\r\n      Flags = @Flags,        \r\n      UserRights = CASE WHEN @UserRights <> null THEN @UserRights ELSE UserRights END,\r\n      InstallationRights = CASE WHEN @InstallationRights <> null THEN @InstallationRights ELSE InstallationRights END,\r\n        ContextData = CASE WHEN @ContextData <> null THEN @ContextData ELSE ContextData END\r\nWHERE (Username = @Username) AND (RefreshToken = @RefreshToken);\r\n\r\nEND;";

                Task<bool> ResultTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // The result is read only after Wait returns. A faulted task throws instead and is
                // caught below.
                ResultTask.Wait();
                return ResultTask.Result;
            }
            catch
            {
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
