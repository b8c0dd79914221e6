/*
 * Defines schema-update step 15110, which redefines the [users].[RestoreUserFromBackup] stored
 * procedure so a caller can supply the Guid stored with a restored user. ApplyUpdate checks the
 * connection, sends one ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery, blocks until
 * that task ends and turns any exception into false. ID and ReleaseDateTime are computed on first
 * read and cached in private fields. The Applied flag and AppliedDateTime live in
 * DatabaseUpdatePluginBase, and the explicit interface members forward to it.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._15100_15199
{


    public class Update15110 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The field starts at default(Guid). The first read derives the ID from the
                // runtime type name and GuidUtils.DnsNamespace, and later reads return the cached
                // value. A subclass would get a different ID because GetType reports the subclass.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Change the stored procedure [users].[RestoreUserFromBackup] to allow setting the Guid";
            }
        }
        
        public override int SchemaVersion 
        {
            get 
            {
                return 15110;
            }
        }

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 13);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone starts with the original's cached
            // ID, release date and base-class applied state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                
                // When the caller leaves @Guid NULL, the procedure stores a fresh newid() value.
                // Otherwise it stores the supplied Guid in dbo.Users.Guid.
                // WorkingSystemIDInstallation and WorkingSystemIDSystem are always written as 0.
                // Because this is an ALTER, the procedure must already exist on the target
                // database.
                string CommandText = "ALTER PROCEDURE [users].[RestoreUserFromBackup]\r\n @IDInstallation int = 0,\r\n @Username nchar(50) = null,\r\n @ID int = 0,\r\n @Titulation nchar(5) = null,\r\n @FirstName nchar(20) = null,\r\n @MiddleName nchar(20) = null,\r\n @Surname nchar(40) = null,\r\n @Suffix nchar(20) = null, \r\n @UserType tinyint = 0,\r\n @UserImage varbinary(MAX) = null,\r\n @ContactInformation varbinary(4500) = null,\r\n @Active bit = 0,\r\n @LoggedIn bit = 0,\r\n @Notes text = null,\r\n @UserLanguage  nchar(2) = null,\r\n @IDKey int = 0,\r\n @RecordVersion int = 0,\r\n @Deleted bit = 0,\r\n @HasReadEULA bit = 0,\r\n @Guid uniqueidentifier = null\r\n\r\nAS\r\nBEGIN\r\n SET NOCOUNT OFF;\r\n  \r\n    DECLARE @MyGUID uniqueidentifier\r\n   SET @MyGUID = newid()\r\n   IF (@GUID IS NULL)\r\n      SET @GUID =  @MyGUID\r\n\r\n   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, \r\n        Notes, UserLanguage, RecordVersion, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem, Deleted, HasReadEULA, Guid) \r\n   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, \r\n        @Notes, @UserLanguage, @RecordVersion, @IDKey, 0, 0, @Deleted, @HasReadEULA, @Guid)\r\n  END;";

                Task<bool> ResultTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Wait blocks the calling thread. A faulted task throws here, and the catch below
                // reports that as false.
                ResultTask.Wait();
                return ResultTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #region Explicit implementations
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion Explicit implementations
    }
}
