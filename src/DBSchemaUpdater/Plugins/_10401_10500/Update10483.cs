using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Remove DTC .   Create Stor Proc   [sessions].[CheckTokenExists]
    /// </summary>	
    public class Update10483 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// Derived from the type name, so this value identifies the step across runs as long as the
        /// class keeps its name and namespace.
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
                return "Remove DTC .  Create Stor Proc  [sessions].[CheckTokenExists] ";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10483; }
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
            // Any exception is turned into false, so a failure here is indistinguishable from a
            // refused connection.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

				// A token matches if it equals either the access or the refresh token of any
				// session. @Exists is always set, to 1 or 0, never left NULL.
				string SQLCommand = @"CREATE PROCEDURE [sessions].[CheckTokenExists]
@Token char(88),
@Exists bit OUTPUT
AS
BEGIN
   SET NOCOUNT ON;   
   IF EXISTS(SELECT TOP 1 1 FROM dbo.Sessions WHERE (AccessToken = @Token) OR (RefreshToken = @Token))
   BEGIN
      SET @Exists = 'TRUE'
   END ELSE
      SET @Exists = 'FALSE'
   END ;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Waits synchronously for the command, so the boolean reflects the finished
                // execution.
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
