using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Remove DTC .  Create Sessions table 
    /// </summary>	
    public class Update10481 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// The GUID is derived from the type name, so a rename yields a different step identity.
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
                return "Remove DTC . Create Sessions table ";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10481; }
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
            // Any exception is reported as false.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

				// Tokens are fixed-width char(88), matching the @Token and token parameters in
				// 10483 and 10484. ClientIPAddress is char(39), enough for a full IPv6 text
				// address: 8 groups of 4 hex digits plus 7 colons = 39. The table has no key, so
				// duplicate rows are not rejected by the schema.
				string SQLCommand = @"CREATE TABLE [dbo].[Sessions](
   [SessionType] [tinyint] NOT NULL DEFAULT ((0)),
   [Username] [nchar](50) NULL,
   [AccessToken] [char](88) NOT NULL DEFAULT (''),
   [RefreshToken] [char](88) NOT NULL DEFAULT (''),
   [AccessTokenExpiration] [datetime2](7) NULL,
   [RefreshTokenExpiration] [datetime2](7) NULL,
   [ClientIPAddress] [char](39) NULL DEFAULT (''),
   [SessionStart] [datetime2](7) NULL,
   [UserType] [tinyint] NULL DEFAULT ((0)),
   [IDInstallation] [int] NULL DEFAULT ((0)),
   [IDUser] [int] NULL DEFAULT ((0)),
   [UserRights] [varbinary](8000) NULL,
   [AACompanyCode] [tinyint] NULL DEFAULT ((0))
) ;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Waits for completion so the result reflects the finished CREATE TABLE.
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
