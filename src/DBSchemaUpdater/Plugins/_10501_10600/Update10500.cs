#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10500 runs a CREATE PROCEDURE. Note that the SQL creates SetConfigurationDCS,
    /// not the procedure named in Description. Running the step a second time fails because the
    /// procedure already exists.
    /// </summary>
    public class Update10500 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        ///   A unique ID. Type: GUID
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

        /// <summary>
        ///   Describe here the description of the upgrade. Type: String
        /// </summary>
        public override string Description => "Create Stored Procedure  [configuration].[GetValidPreselectedElectronicProducts]";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10500;

        /// <summary>
        ///   Returns the DateTime of release of the version
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 1, 25) : _ReleaseDateTime;

        /// <summary>
        ///   Creates a copy of the present update.
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <summary>
        ///   Implements the process to update the database to the next version.
        /// </summary>
        /// <param name="connection">An open database connection</param>
        /// <returns>false is cannot make the upgrade</returns>
        public override bool ApplyUpdate(object connection)
        {
            // A CREATE that conflicts with an existing object ends here as false.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                // The procedure bumps RecordVersion on every Configuration row and returns one new
                // value through OUTPUT. With no rows, @NewRecordVersion stays NULL. Example:
                // version 4 becomes 5.
                string SQL = @"CREATE PROCEDURE [configuration].[SetConfigurationDCS]
   @URL char(200),
   @CertificateID varbinary(100),    
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      DCSBaseURL = @URL,
      DCSCertificateID = @CertificateID,
        RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                var task = connection.ExecuteNonQuery(SQL);
                // Waits for the batch to finish before reporting the result.
                task.Wait();
                return task.Result;

                #endregion
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
