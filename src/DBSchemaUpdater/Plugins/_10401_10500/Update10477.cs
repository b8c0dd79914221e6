using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 Added stored procedure [configuration.SetConfigurationSecureDatabase]
    /// </summary>	
    public class Update10477 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// Name-based GUID from the type name; stable across runs.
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
                return "Added stored procedure [configuration.SetConfigurationSecureDatabase]";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10477; }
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
            // Any exception is turned into false.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Updates every Configuration row, with no WHERE clause, and bumps RecordVersion.
                // The new value is read back through OUTPUT INSERTED, so a version of 3 returns 4.
                // If the table is empty, @NewRecordVersion remains NULL.
                string SQLCommand = @"CREATE PROCEDURE [configuration].[SetConfigurationSecureDatabase]    
   @CYMENEXPadding tinyint,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      CYMENEXPadding = @CYMENEXPadding,
      RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Waits for the CREATE to finish before returning.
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
