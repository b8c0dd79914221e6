using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    /// <summary>
    ///	 New stored procedure [users.SetUserDeletedByID]
    /// </summary>	
    public class Update10475 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
        /// Stable name-based GUID from the type name.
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
                return "New stored procedure [users.SetUserDeletedByID]";
            }
        }
        /// <summary>
        /// Definition of the schema version associated with the update.
        /// </summary>	
        public override int SchemaVersion
        {
            get { return 10475; }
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
            // Any exception is reported as false.
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // This is a soft delete: the row is kept and only Deleted is set to 1, so the
                // listings changed in 10479 and 10480 skip it. When IDInstallation and IDUser
                // match no row, nothing is output and @NewRecordVersion stays NULL. RecordVersion
                // is not incremented here, so the returned value is the current version.
                string SQLCommand = @"CREATE PROCEDURE [users].[SetUserDeletedByID] 
   @IDInstallation int,
    @IDUser int,
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Users SET 
         Deleted = 1
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE IDInstallation = @IDInstallation AND ID = @IDUser

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";

                var executeASync = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Waits for the CREATE to finish.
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
