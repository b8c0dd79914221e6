/*
 * Redefines resellers.RestoreResellerFromBackup so that a restored reseller keeps its
 * ResellerNumber as well as its ID, RecordVersion and Guid. As in the other plugins, the class
 * caches its ID and release date and exposes Description and SchemaVersion. ApplyUpdate runs one
 * ALTER PROCEDURE batch, and Applied and AppliedDateTime forward to the base class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27005 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                if (_Guid == default(System.Guid))
                {
                    // Built from the full type name, so renaming or moving the class changes the
                    // ID.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [resellers].[RestoreResellerFromBackup] Add ResellerNumber";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27005;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 04);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #region Methods

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

// Unlike CreateNewReseller, this procedure lets the caller supply RecordVersion and optionally
// Guid, so a restore keeps the values from the backup. A fresh newid() is computed on every call
// but used only when @Guid is NULL, so a restore without a stored Guid gets a new one.
// @ResellerNumber has no default and must be passed, even as NULL. The closing SELECT returns the
// inserted row by its ID.
string sSQLCommand = @"ALTER PROCEDURE [resellers].[RestoreResellerFromBackup]
    @ID int = 0,
	@ResellerID varchar(36) = null,
    @DisplayName nvarchar(255),
    @ActivationCode varchar(255),
	@Email varchar(100), 
	@MobilePhone varchar(16),
    @PrefixPhone varchar(10),
    @RecordVersion int,
    @Guid uniqueidentifier = null,
    @ResellerNumber varchar(255)
AS
BEGIN
	SET NOCOUNT OFF;
  
    DECLARE @MyGUID uniqueidentifier
	SET @MyGUID = newid()
	IF (@GUID IS NULL)
		SET @GUID =  @MyGUID

    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone, RecordVersion, Guid, ResellerNumber) 
	VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone, @RecordVersion, @Guid, @ResellerNumber)										

    SELECT * FROM Resellers WHERE (ID = @ID)

END;
";

                // Wait blocks until the command finishes. An error in the batch surfaces as an
                // exception and ends in the catch as false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Connection faults and SQL errors alike become false.
                return false;
            }

        }

        #endregion
        #region explicit methods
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
        #endregion
    }
}
