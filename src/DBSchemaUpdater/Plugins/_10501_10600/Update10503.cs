#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10503 redefines SetUserRightsByID with an IDInstallation parameter. Rights are
    /// now keyed per user and installation.
    /// </summary>
    public class Update10503 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "ALTER PROCEDURE [users].[SetUserRightsByID]";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10503;

        /// <summary>
        ///   Returns the DateTime of release of the version
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 1, 26) : _ReleaseDateTime;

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
            // An ALTER against a missing procedure fails and is reported as false.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                // An upsert: a missing (IDUser, IDInstallation) pair is inserted with version 1,
                // otherwise the row is updated and its version increased, for example 3 to 4. The
                // check and the write are separate statements.
                string SQL = @" ALTER PROCEDURE [users].[SetUserRightsByID]
   @IDUser int = 0,
   @Rights varbinary(8000) = null,
    @IDInstallation int,
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    IF NOT EXISTS (SELECT IDUser FROM dbo.UserRights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation))
      BEGIN         
         INSERT INTO dbo.UserRights (IDUser, Rights, IDInstallation, RecordVersion) VALUES(@IDUser, @Rights, @IDInstallation, 1) 
         SELECT  @NewRecordVersion = 1
      END
   ELSE
      BEGIN
         UPDATE dbo.UserRights 
            SET dbo.UserRights.Rights = @Rights , RecordVersion = RecordVersion +1
            OUTPUT INSERTED.RecordVersion INTO @TempTable
            WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation)
         SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
      END
END ;";
                var task = connection.ExecuteNonQuery(SQL);
                // Synchronous wait so that schema steps never overlap.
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
