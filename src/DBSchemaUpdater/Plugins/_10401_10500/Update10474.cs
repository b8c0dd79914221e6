using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Alter table USERS   add field  Deleted boolean to mark a user as deleted.
    /// </summary>	
    public class Update10474 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// The GUID is built from the type name and stays constant while the name is unchanged.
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
                return "Alter table USERS   add field  Deleted boolean to mark a user as deleted.";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10474; }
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

				// NOT NULL with DEFAULT(0) fills existing rows with 0, marking every existing user
				// as not deleted. The Deleted = 0 filters in 10479 and 10480 depend on this
				// column.
				string SQLCommand = @"ALTER TABLE dbo.Users ADD   Deleted bit NOT NULL DEFAULT(0);";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Blocks until the ALTER TABLE completes.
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
