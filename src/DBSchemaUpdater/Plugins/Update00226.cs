/*
 * Redefines a stored procedure that upserts a KeyHolders row keyed by installation ID and holder
 * ID. The procedure inserts the row when no match exists and otherwise overwrites every column.
 * ApplyUpdate checks the connection, sends the ALTER statement through
 * DatabaseUtils.ExecuteNonQuery, waits for the task, and returns false on any exception. The
 * identifier and release date are built lazily and cached.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00226: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      public override Guid ID {
         get {
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }
      private DateTime _ReleaseDateTime;

      public override string Description {
         get { return "Modify the [keyHolders].[SetKeyHolderByID]"; }
      }

      public override int SchemaVersion {
         get { return 226; }
      }

      public override DateTime ReleaseDateTime {
         get {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 08, 12);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }


      /// <summary>
      /// Returns the execution task's result. A connection that is not ready gives false before any
      /// SQL is built.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            // The readiness check runs before the large SQL string is formatted, so an unusable
            // connection costs nothing further.
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            // ALTER only works when the procedure already exists in the database. Most parameters
            // default to NULL, while @IDInstallation and @ID default to 0 and @AllowAllSystems and
            // @Deleted default to 0. The IF NOT EXISTS test uses both ID and IDINSTALLATION, so
            // the same ID under two installations gives two rows. The UPDATE branch assigns every
            // column, so any parameter the caller leaves out is written as its default. For
            // example, calling with only @IDInstallation = 1 and @ID = 5 on an existing row sets
            // Notes, FirstName, the addresses and the images to NULL, and sets AllowAllSystems and
            // Deleted to 0. Callers that want to keep a value must pass it again. The insert and
            // update lists name the same 35 columns, so a column added to one must also be added
            // to the other and to the parameter list.
            string sql = String.Format(
                  @"ALTER PROCEDURE [keyHolders].[SetKeyHolderByID] 
 @IDInstallation int = 0,
 @ID int = 0,
 @KeyHolderType tinyint = null,
 @Notes text = null,
 @Titulation char(5) = null,
 @FirstName char(20) = null,
 @MiddleName char(20) = null,
 @Surname char(40) = null,
 @Suffix char(20) = null,
 @ContactInformation varbinary(2000) = null,
 @Image varbinary(max) = null,
 @Signature varbinary(max) = null,
 @StartDateTime datetime = null,
    @EndDateTime datetime = null,
    @Organization char(50) = null,
    @WorkPlace char(50) = null,
    @Department char(50) = null,
    @Office char(50) = null,
    @Profession char(50) = null,
    @Active bit = null,
    @Number char(20) = null,
    @WorkAddress_Address1 char(50) = null,
    @WorkAddress_Address2 char(50) = null,
    @WorkAddress_City char(50) = null,
    @WorkAddress_ZipCode char(50) = null,
    @WorkAddress_State char(50) = null,
    @WorkAddress_Country char(50) = null,
    @HomeAddress_Address1 char(50) = null,
    @HomeAddress_Address2 char(50) = null,
    @HomeAddress_City char(50) = null,
    @HomeAddress_ZipCode char(50) = null,
    @HomeAddress_State char(50) = null,
    @HomeAddress_Country char(50) = null,
    @AllowAllSystems bit = 0,
    @Deleted bit = 0
AS
BEGIN
 SET NOCOUNT ON;
 IF NOT EXISTS (SELECT [ID] FROM dbo.KeyHolders WHERE [ID] = @ID AND [IDINSTALLATION] = @IDInstallation )
  BEGIN   
   INSERT INTO dbo.KeyHolders (IDInstallation, ID, KeyHolderType, Notes, Titulation, FirstName, MiddleName,
    Surname, Suffix, ContactInformation, Image, Signature, StartDateTime, EndDateTime,
    Organization, WorkPlace, Department, Office, Profession, Active, Number,
    WorkAddress_Address1, WorkAddress_Address2, WorkAddress_City, WorkAddress_ZipCode, WorkAddress_State, WorkAddress_Country,
    HomeAddress_Address1, HomeAddress_Address2, HomeAddress_City, HomeAddress_ZipCode, HomeAddress_State, HomeAddress_Country,
    AllowAllSystems, Deleted) 
   VALUES (@IDInstallation, @ID, @KeyHolderType, @Notes, @Titulation, @FirstName, @MiddleName,
        @Surname, @Suffix, @ContactInformation, @Image, @Signature,@StartDateTime,
     @EndDateTime, @Organization, @WorkPlace, @Department, @Office, @Profession, @Active, @Number,
     @WorkAddress_Address1, @WorkAddress_Address2, @WorkAddress_City, @WorkAddress_ZipCode, @WorkAddress_State, @WorkAddress_Country,
     @HomeAddress_Address1, @HomeAddress_Address2, @HomeAddress_City, @HomeAddress_ZipCode, @HomeAddress_State, @HomeAddress_Country,
     @AllowAllSystems, @Deleted)          
  END
 ELSE
  BEGIN
   UPDATE dbo.KeyHolders SET
   IDInstallation = @IDInstallation,
   ID = @ID,
   KeyHolderType = @KeyHolderType,
   Notes = @Notes,
   Titulation = @Titulation,
   FirstName = @FirstName,
   MiddleName =@MiddleName,
   Surname = @Surname,
   Suffix = @Suffix,
   ContactInformation = @ContactInformation,
   Image = @Image,
   Signature = @Signature,
   StartDateTime = @StartDateTime,
   EndDateTime =@EndDateTime,
   Organization = @Organization,
   WorkPlace = @WorkPlace,
   Department = @Department,
   Office = @Office,
   Profession = @Profession,
   Active = @Active,
   Number = @Number,
   WorkAddress_Address1 = @WorkAddress_Address1,
   WorkAddress_Address2 = @WorkAddress_Address2,
   WorkAddress_City = @WorkAddress_City,
   WorkAddress_ZipCode = @WorkAddress_ZipCode,
   WorkAddress_State = @WorkAddress_State,
   WorkAddress_Country = @WorkAddress_Country,
   HomeAddress_Address1 = @HomeAddress_Address1,
   HomeAddress_Address2 = @HomeAddress_Address2,
   HomeAddress_City = @HomeAddress_City,
   HomeAddress_ZipCode = @HomeAddress_ZipCode,
   HomeAddress_State = @HomeAddress_State,
   HomeAddress_Country = @HomeAddress_Country,
   AllowAllSystems = @AllowAllSystems,
            Deleted = @Deleted
   WHERE ID = @ID AND
      IDInstallation = @IDInstallation
  END
END;");

            // Wait makes the schema change finish before the next step; a fault thrown by Wait is
            // caught below and becomes false.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
