/*
 * Schema step 10173 redefines the procedure that inserts one Firmwares row from 23 parameters.
 * ApplyUpdate checks that the connection can execute a command, then runs the ALTER PROCEDURE
 * batch. It waits for the task and returns its bool, converting any exception to false. The
 * remaining properties give the step's cached ID, its description, its version number and its
 * release date.
 */
using System;
using System.Threading.Tasks;


using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using Optional;

using DBSchemaUpdater.Utils.Misc;
using System.Transactions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10173 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private System.Guid _Guid = new System.Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == default(System.Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit Stored Procedure [firmwares].[CreateFirmware] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10173;
         }
      }

      DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            // Set lazily the first time it is read and reused afterwards.
            if (_ReleaseDateTime == default(System.DateTime)) _ReleaseDateTime = new System.DateTime(2015, 10, 15);

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // The INSERT pairs values with columns by position in its own column list, not by the
            // order in which parameters are declared. For example, ASICType is third in the column
            // list even though @Name is declared before @ASICType. When adding a column, extend
            // both lists at the same position. None of the parameters has a default, so callers
            // must supply all 23. The lowercase end closes the BEGIN block, since T-SQL keywords
            // ignore case. NOCOUNT OFF returns the inserted row count.
            string query = @"ALTER PROCEDURE [firmwares].[CreateFirmware]
    @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename char(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes, Features_Unreleased, Features_SupportSequenceLock, 
Features_SupportDelayLockOptions, Features_SupportCLIQGO, Features_RemotePDOptions,AACompanyCode)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
@CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes, @Features_Unreleased, 
@Features_SupportSequenceLock, @Features_SupportDelayLockOptions, @Features_SupportCLIQGO, @Features_RemotePDOptions,@AACompanyCode); end;";

            System.Threading.Tasks.Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Blocks until the batch completes; a faulted task throws here and falls to the catch.
            result.Wait();

            return result.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
