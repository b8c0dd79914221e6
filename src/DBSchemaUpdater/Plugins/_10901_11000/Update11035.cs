/*
 * Schema update step 11035 creates cKeys.SetCKeyElectronicProductAssigned. The procedure records
 * which electronic product is assigned to one CKeys row and returns that row's RecordVersion after
 * the change. ApplyUpdate checks that the connection is ready and sends the one-statement batch.
 * It waits for the result and reports false if anything throws.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("106E8054-9CC9-417A-ADB8-3DF118400753")]
    public class Update11035 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Lazily derived from the type's full name and stored, so later reads skip the
        /// computation.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[SetCKeyElectronicProductAssigned]";
        public override int SchemaVersion => 11035;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow clone: the cached ID, release date and base-class flags are copied as they
            // are.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false immediately, and no DDL is attempted.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Only IDElectronicProductAssigned changes; the row is chosen by installation,
                // system and key ID together. INSERTED.RecordVersion goes through a table
                // variable, because OUTPUT cannot set a scalar directly. The value is then copied
                // into the output parameter with TOP 1. If no row matches, the output parameter is
                // left at the value the caller supplied.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[SetCKeyElectronicProductAssigned]   
   @IDInstallation int,
    @IDSystem int,
   @IDCKey int,   
    @IDElectronicProductAssigned Int,
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

   UPDATE CKeys 
        SET IDElectronicProductAssigned = @IDElectronicProductAssigned                
        OUTPUT INSERTED.RecordVersion INTO @TempTable
       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey) 

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    

END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // The calling thread waits here; the ExecuteNonQuery result is returned once done.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #region IDatabaseUpdatePlugin

        bool IDatabaseUpdatePlugin.Applied
        {
            get => Applied;
            set => Applied = value;
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => AppliedDateTime;
            set => AppliedDateTime = value;
        } 
        #endregion
    }
}
