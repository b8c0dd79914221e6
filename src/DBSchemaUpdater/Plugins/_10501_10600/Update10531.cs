#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10531 alters GetSystemsRangeByInstallation. The SQL name differs from the one in
    /// Description.
    /// </summary>
    public class Update10531 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Change stored procedure [systems].[GetRangeSystems] to accept IDInstallation 0 for showing all the systems";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10531;

        /// <summary>
        ///   Returns the DateTime of release of the version
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 1, 29) : _ReleaseDateTime;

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
            // An ALTER failure on a missing procedure returns false.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                // IDInstallation 0 lists all systems, and any other value filters by installation.
                // The range is 1-based and inclusive: RangeFrom 1 and RangeTo 10 skip 0 rows and
                // fetch 10. A RangeFrom of 0 gives a negative OFFSET, which SQL Server rejects.
                // Total is the full count, not the page size.
                var SQL = @"ALTER PROCEDURE [systems].[GetSystemsRangeByInstallation] 
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   

   IF (@IDInstallation  = 0)
   BEGIN
      SELECT * FROM Systems ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems);
   END ELSE BEGIN
      SELECT * FROM Systems WHERE IDInstallation = @IDInstallation ORDER BY IDInstallation, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Systems WHERE IDInstallation = @IDInstallation);
   END

END;";
                var task = connection.ExecuteNonQuery(SQL);
                // Waits so that the procedure is in place before the next step.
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
