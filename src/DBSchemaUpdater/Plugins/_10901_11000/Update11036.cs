/*
 * Schema update step 11036 creates cKeys.SetCKeyProgrammingInformation. The procedure records how,
 * when and with which electronic product one CKeys row was programmed. It also sets a bit in that
 * row's Lockings column and returns the row's new RecordVersion. The C# side runs the batch on a
 * connection that passes the readiness check, waits for it and maps exceptions to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [Guid("20622D0E-B7B1-4F28-A4F7-509811E18B27")]
    public class Update11036 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// On first read the ID is computed from the type's full name and cached in _Guid.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => @"CREATE PROCEDURE [cKeys].[SetCKeyProgrammingInformation]";
        public override int SchemaVersion => 11036;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime => (_ReleaseDateTime == default(DateTime)) ? _ReleaseDateTime = new DateTime(2016, 06, 03) : _ReleaseDateTime;

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow and keeps every cached value, base-class state included.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is executed when the connection fails the check; the caller just gets
                // false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Lockings | 2 turns on the bit with value 2 and keeps all other bits. A stored 1
                // becomes 3, and a stored 2 stays 2, so repeated calls do not change it further.
                // The three ProgrammingInfo columns are overwritten together. OUTPUT
                // INSERTED.RecordVersion collects the post-update value into a table variable, and
                // TOP 1 copies one value into the output parameter. With no matching row, the
                // output parameter keeps the caller's value. ProgrammingDateTime is datetime2(7),
                // so its full precision is kept.
                const string strCommand = @"CREATE PROCEDURE [cKeys].[SetCKeyProgrammingInformation]   
    @IDInstallation int,
    @IDSystem int,
   @IDCKey int,
   @ProgrammingMode TinyInt,
    @ProgrammingDateTime DateTime2(7),    
    @IDElectronicProductUsed Int,
    @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

    DECLARE @TempTable TABLE (RecordVersion int)

   UPDATE CKeys 
        SET ProgrammingInfo_Mode = @ProgrammingMode,
                ProgrammingInfo_DateTime = @ProgrammingDateTime,
                ProgrammingInfo_IDElectronicProductUsed = @IDElectronicProductUsed,
                Lockings = Lockings | 2
        OUTPUT INSERTED.RecordVersion INTO @TempTable
       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDCKey) 

    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    

END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Waits synchronously for the DDL batch; failures surface in the catch.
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
