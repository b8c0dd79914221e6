/*
 * Redefines the stored procedure that inserts an ElectronicKeys row so it also writes the two
 * columns added in step 111. It is registered as schema version 112. The procedure body names
 * those columns, so it fails unless step 111 has already run. ApplyUpdate sends the whole ALTER
 * PROCEDURE as one batch over a ready connection and waits for the result.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update001112 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
               // On the first read this is computed from GuidUtils.DnsNamespace and the type's
               // full name, then kept in _Guid for later reads.
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit stored procedure [electronicKeys].[CreateElectronicKEy] to add Programming_IDElectronicProductUsed and IDElectronicProductAssigned fields";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 112;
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
      /// MemberwiseClone makes a shallow copy, so the clone starts with whatever ID and date this
      /// instance has already cached.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // If the connection is not ready, nothing is sent and the method returns false, the
            // same result as a failed command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // The text contains no braces, so string.Format returns it unchanged. The two new
            // parameters default to 0, so callers that omit them keep working and store 0, which
            // matches the column defaults. The insert lists 23 columns and 23 values in the same
            // order, so a new field must be added at the same position in both lists.
            string command = string.Format(@"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
    @IDKeyGroup int,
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
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned)
END;");
            var task = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Wait blocks the calling thread. An exception raised inside the task comes out here
            // as an AggregateException and is caught below.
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
