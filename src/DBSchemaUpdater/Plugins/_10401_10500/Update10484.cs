using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Remove DTC .   Create Stor Proc   [sessions].[CreateSession]
    /// </summary>	
    public class Update10484 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Attributes
        /// <summary>
        /// Private DateTime attribute
        /// </summary>
        private DateTime _ReleaseDateTime;
        #endregion		

        #region Public Methods
        /// <summary>
        /// Public ID attribute
        /// </summary>		
        private Guid _Guid;
        /// <summary>
        /// The ID is a name-based GUID built from the full type name, so it stays the same on every
        /// run; renaming or moving the class changes it.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        /// <summary>
        /// Definition of description of the update.
        /// </summary>		  
        public override string Description
        {
            get
            {
                return "Remove DTC .  Create Stor Proc  [sessions].[CreateSession] ";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10484; }
        }
        /// <summary>
        /// Definition of the datetime associated with the update.
        /// </summary>		
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 19);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Clone definition
        /// </summary>
        /// <returns>A new instance.</returns>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        /// <summary>
        /// Method to apply the action of the interface. 
        /// </summary>
        /// <returns>True or False depending of the result.</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Any exception, including one thrown by the SQL execution, is reported to the caller
            // as a failed step (false) rather than propagated.
            try
            {
                // Returns false without touching the database when the connection cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

				// SET NOCOUNT OFF lets the insert report its affected row count to the caller.
				// UserRights defaults to NULL, so callers may omit it; every other parameter must
				// be supplied.
				string SQLCommand = @"CREATE PROCEDURE [sessions].[CreateSession]
@AccessToken char(88),
@RefreshToken char(88),
@Username nchar(50),
@SessionType TinyInt,
@AccessTokenExpiration datetime2,
@RefreshTokenExpiration datetime2,
@ClientIPAddress char(39),
@SessionStart datetime2,
@UserType Tinyint,
@AACompanyCode TinyInt,
@IDInstallation Int,
@IDUser int,
@UserRights varBinary(8000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, UserType, 
        AACompanyCode, IDInstallation, IDUser, UserRights) VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, 
        @ClientIPAddress, @SessionStart, @UserType, @AACompanyCode, @IDInstallation, @IDUser, @UserRights);
END ;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Blocks until the command finishes, so ApplyUpdate returns only after the
                // procedure exists or creation failed.
                executeASync.Wait();
                return executeASync.Result;
            }
            catch
            {
                return false;
            }
        }


        #endregion
    }
}
