/*
 * Redefines the stored procedure that updates one ElectronicKeys row so it also sets the two
 * columns added in step 111. It is registered as schema version 113. ApplyUpdate checks the
 * connection, sends one ALTER PROCEDURE batch and blocks on the task. It returns the task's bool
 * result and turns any exception into false.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00113 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Privates
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Properties
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // The ID is computed once from the DNS namespace constant and the type name, then
               // cached.
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit stored procedure [electronicKeys].[UpdateElectronicKeyByID] to add ProgrammingInfo_IDElectronicProductUsed and IDElectronicProductAssigned fields";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 113;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 27);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// The copy shares no mutable state with the original, because both fields are value types.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // The row is found by IDInstallation, IDSystem and ID together. IDMechanicalPosition,
            // IDKeyGroup and the PublicID columns are never changed. If no row matches, nothing is
            // updated and no error is raised. An omitted trailing parameter overwrites its column
            // with the default; for example, a call without @Lockings writes 16 instead of keeping
            // the stored value.
            string command = string.Format(@"ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @ElectronicKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0
AS     
    SET NOCOUNT ON;
    UPDATE dbo.ElectronicKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        ElectronicKeyType = @ElectronicKeyType,         
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");
            // The task's bool result becomes the plugin's success flag, so a command that does not
            // throw can still report false.
            var task = DatabaseUtils.ExecuteNonQuery(connection, command);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // swallow the exception. We are sure about this error... meaning we want to proceed...
            return false;
         }
      }
      #endregion
   }
}
