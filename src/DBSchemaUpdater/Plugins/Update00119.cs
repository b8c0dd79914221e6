/*
 * Creates the stored procedure in the remotePDs schema that inserts one RemotePDs row, as schema
 * step 119. It depends on step 115 for the schema and step 116 for the table. Like the other
 * plugins, it caches its ID and date, runs one blocking batch and reports any failure as false.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00119 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Creation of the Stored Procedure [remotePDs].[CreateRemotePD] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 119;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 28);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// The copy is shallow, but both fields are value types.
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
            // CREATE PROCEDURE must be the first statement in its batch, and it fails if the
            // procedure already exists. @ProgrammingInfo_MACAddress has no default, so every call
            // must supply it, though NULL is accepted. The VALUES list follows the 22-column list,
            // not the parameter order; @IDElectronicProductAssigned is the last parameter but
            // comes before @ProgrammingInfo_MACAddress in both lists.
            string command = string.Format(@"CREATE PROCEDURE [remotePDs].[CreateRemotePD]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
   @Notes Text,
   @RemotePDType tinyint,    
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
    @ProgrammingInfo_MACAddress char(12),
    @ProgrammingInfo_AlternativeFCodesUsed bit = 0,
    @IDElectronicProductAssigned int = 0
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO RemotePDs (IDInstallation, IDSystem, ID, Name, Marking, Notes, RemotePDType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @Notes, @RemotePDType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed)
END;");
            // The batch runs synchronously through Wait. An error surfaces as an exception and is
            // turned into false below.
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
