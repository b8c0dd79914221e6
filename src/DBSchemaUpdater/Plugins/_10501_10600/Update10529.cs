#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10529 creates SetSystemCYMENEXGenerator. It fails if the procedure already exists.
    /// </summary>
    public class Update10529 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Create the sotred proceudre [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator]";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10529;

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
            // Any error, including a name conflict, becomes false.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                // It updates every SystemCYMENEXGenerator row without a WHERE clause, so the table is
                // treated as a single-row settings table. Version 7 becomes 8. With no rows, the
                // output stays NULL. Prefix is char(14) and is padded with spaces.
                string SQL = @"CREATE PROCEDURE [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator]
   @Prefix char(14) = '',
    @NumDigits int = 1,
    @CurrentCounter int = 1,
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE SystemCYMENEXGenerator SET 
      Prefix = @Prefix,
      NumDigits = @NumDigits,
        CurrentCounter = @CurrentCounter,
        RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
                var task = connection.ExecuteNonQuery(SQL);
                // Synchronous wait for the CREATE to finish.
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
