/*
 * Defines the schema update that rewrites [Sessions].[CreateSession] so each new session row also
 * fills WorkingSystemType. ApplyUpdate checks the connection, sends the ALTER text through
 * DatabaseUtils.ExecuteNonQuery, waits for the task and returns its bool, converting exceptions
 * into false. ID and ReleaseDateTime are cached on first read.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10882 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // _Guid serves as both the cache and its own not-yet-set marker.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Change the stored procedure [sessions].[CreateSession] to add the WorkingSystemType as none"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10882; 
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
        /// Hides the base Clone. The shallow copy keeps the cached values.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The INSERT lists 19 columns and 19 values matched by position.
                // WorkingSystemIDInstallation, WorkingSystemIDSystem and WorkingSystemType are
                // written as constants 0, 0, 0, so a new session starts with all three at 0
                // whatever the column defaults are. Naming WorkingSystemType requires the Sessions
                // column from Update10881 to exist before this ALTER runs. Only @UserRights and
                // @InstallationRights have defaults (NULL), so the caller must supply every other
                // parameter.
                string commandText = "ALTER PROCEDURE [Sessions].[CreateSession]\r\n" +
               "@AccessToken char(88),\r\n" +
               "@RefreshToken char(88),\r\n" +
               "@Username nchar(50),\r\n" +
               "@SessionType TinyInt,\r\n" +
               "@AccessTokenExpiration datetime2,\r\n" +
               "@RefreshTokenExpiration datetime2,\r\n" +
               "@ClientIPAddress char(39),\r\n" +
               "@SessionStart datetime2,\r\n" +
               "@UserType Tinyint,\r\n" +
               "@AACompanyCode TinyInt,\r\n" +
               "@IDInstallation Int,\r\n" +
               "@IDUser int,\r\n" +
               "@ProgramType TinyInt,\r\n" +
               "@Flags Int,\r\n" +
               "@UserRights varBinary(8000) = null,\r\n" +
               "@InstallationRights varBinary(2000) = null\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT OFF;\r\n" +
               "   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, UserType, \r\n" +
               "        AACompanyCode, IDInstallation, IDUser, WorkingSystemIDInstallation, WorkingSystemIDSystem, WorkingSystemType, UserRights, InstallationRights, ProgramType, Flags) \r\n" +
               "    VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, @ClientIPAddress, @SessionStart, @UserType, \r\n" +
               "        @AACompanyCode, @IDInstallation, @IDUser, 0, 0, 0, @UserRights, @InstallationRights, @ProgramType, @Flags);\r\n" +
               "END;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Blocks until the command completes, so the update runs synchronously.
                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                // Swallows every exception and reports false.
                return false;
            }
        }

        #endregion
    }
}
