using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Fix stored procedure [configuration.SetConfigurationEmailServer]
    /// </summary>	
    public class Update10478 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// The GUID comes from the type name and stays constant while the class keeps its name.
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
                return "Fix stored procedure [configuration.SetConfigurationEmailServer]";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10478; }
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
            // Exceptions are reported as false.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The UPDATE has no WHERE clause, so every Configuration row is changed and
                // RecordVersion is incremented. OUTPUT captures the post-update version, e.g. 5
                // becomes 6 and 6 is returned. If no row exists, @NewRecordVersion stays NULL.
                string SQLCommand = @"ALTER PROCEDURE [configuration].[SetConfigurationEmailServer]    
   @EmailServerName varchar(50),
   @EmailServerPort int,
    @EmailServerUsername varchar(50),
    @EmailServerPassword varbinary(64),      
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      EmailServer = @EmailServerName,
      EmailServerPort = @EmailServerPort,
      EmailServerUsername = @EmailServerUsername,
      EmailServerPassword = @EmailServerPassword,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Blocks until the ALTER completes.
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
