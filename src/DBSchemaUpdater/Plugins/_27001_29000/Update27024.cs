/*
 * Defines the schema update step that redefines resellers.RestoreResellerFromBackup so that @ID,
 * @ResellerID, @MobilePhone, @PrefixPhone, @Guid and @ResellerNumber can be left out. The
 * procedure inserts one reseller row and then selects rows with that ID back. ApplyUpdate runs the
 * ALTER over a ready connection and reports success as a bool.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Types;
using Optional;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27024 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [resellers].[RestoreResellerFromBackup] setting default parameters value ";}
        }

        public override int SchemaVersion
        {
            get { return 27024; }
        }

        private DateTime _ReleaseDateTime ;
        
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    // The date-only constructor gives midnight with DateTimeKind.Unspecified.
                    this._ReleaseDateTime =  new DateTime(2017, 09, 29);
                }
                return this._ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }
        
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without running SQL when the connection is not ready, the same
                // result a failed command gives.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            
                // @DisplayName, @ActivationCode, @Email and @RecordVersion have no default and
                // must be passed. If @ID is omitted it defaults to 0, so the row is inserted with
                // ID 0, and the trailing SELECT returns every Resellers row whose ID is 0, not
                // only the new one.
                string sql = @"ALTER PROCEDURE [resellers].[RestoreResellerFromBackup]
    @ID int = 0,
	@ResellerID varchar(36) = null,
    @DisplayName nvarchar(255),
    @ActivationCode varchar(255),
	@Email varchar(100), 
	@MobilePhone varchar(16) = null,
    @PrefixPhone varchar(10) = null,
    @RecordVersion int,
    @Guid uniqueidentifier = null,
    @ResellerNumber varchar(255) = null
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

END;";
                
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);

                result.Wait();

                return result.Result;
            }
            catch
            {
                // Any exception, including one raised while waiting, is swallowed and reported
                // only as false.
                return false;
            }
        }
    }
}
