using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Added stored procedure [configuration.GetConfigurationSecureDatabase]
    /// </summary>	
    public class Update10476 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// The GUID is derived from the type name, so a rename changes the step ID.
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
                return "Added stored procedure [configuration.GetConfigurationSecureDatabase]";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10476; }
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
                    _ReleaseDateTime = new DateTime(2015, 1, 18);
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
            // Exceptions become false.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Returns CYMENEXPadding together with RecordVersion, so a caller can pass the version
                // back when saving with SetConfigurationSecureDatabase (10477). It returns one row
                // per Configuration row.
                string SQLCommand = @"CREATE PROCEDURE [configuration].[GetConfigurationSecureDatabase]    
   AS
BEGIN
   SET NOCOUNT ON;
   SELECT CYMENEXPadding, RecordVersion FROM dbo.Configuration 
END;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Blocks until the procedure is created.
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
