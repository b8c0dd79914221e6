/*
 * Rewrites the stored procedure that inserts or updates one key holder so that it also takes a
 * Deleted bit and writes it to the row. The overridden properties give this update its identity,
 * version number, description and release date, and ApplyUpdate performs it on a given connection.
 * ApplyUpdate first checks that the connection can run a command. It then sends one ALTER
 * PROCEDURE batch through DatabaseUtils.ExecuteNonQuery and blocks on the returned task, so every
 * failure reaches the caller only as false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00208:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed on first read from the type's full name, so moving or
                // renaming the class changes the input to GuidUtils.Create. default(Guid) marks it
                // as not yet computed, so if Create ever returned Guid.Empty it would be
                // recomputed on every read.
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the Deleted field to the [keyHolder].[[SetKeyHolderByID]] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 208; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is built once per instance, with the default DateTime serving as the
                // not-yet-set marker.
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 8);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone keeps whatever ID and release date this
        /// instance has already cached. The method is declared new, so a call made through a
        /// DatabaseUpdatePluginBase reference reaches the base version instead.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00208)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready ends the update with false before any SQL is
                // sent.
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The text has no format placeholders, so String.Format returns it unchanged; a
                // literal brace added to it would throw, and the catch would turn that into false.
                // The procedure looks for a row with the same ID and IDInstallation: if none
                // exists it inserts one, otherwise it overwrites every column of that row. Every
                // parameter has a default, so a caller that omits @Deleted stores 0 and one that
                // omits, say, @Notes stores NULL, on insert and on update alike.
                String strCommand = String.Format(@"ALTER PROCEDURE [keyHolders].[SetKeyHolderByID] 
   -- Add the parameters for the stored procedure here
   @IDInstallation int = 0,
   @ID int = 0,
   @KeyHolderType tinyint = null,
   @Notes text = null,
   @Titulation char(5) = null,
   @FirstName char(20) = null,
   @MiddleName char(20) = null,
   @Surname char(40) = null,
   @Suffix char(20) = null,
   @NickName char(20) = null,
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
            Surname, Suffix, NickName, ContactInformation, Image, Signature, StartDateTime, EndDateTime,
            Organization, WorkPlace, Department, Office, Profession, Active, Number,
            WorkAddress_Address1, WorkAddress_Address2, WorkAddress_City, WorkAddress_ZipCode, WorkAddress_State, WorkAddress_Country,
            HomeAddress_Address1, HomeAddress_Address2, HomeAddress_City, HomeAddress_ZipCode, HomeAddress_State, HomeAddress_Country,
            AllowAllSystems, Deleted) 
         VALUES (@IDInstallation, @ID, @KeyHolderType, @Notes, @Titulation, @FirstName, @MiddleName,
                @Surname, @Suffix, @NickName, @ContactInformation, @Image, @Signature,@StartDateTime,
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
         Nickname = @NickName,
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

                // ALTER PROCEDURE needs the procedure to exist already; if it does not, the batch
                // fails and the result is false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks the calling thread, and an exception inside the task surfaces here
                // wrapped in an AggregateException, which the catch below handles.
                task.Wait();

                return task.Result;
            }
            catch(Exception)
            {
                // Not-ready connections, SQL errors and formatting errors all end as the same
                // false, and the exception is discarded.
                return false;
            }
        }
        #endregion
    }
}
