/*
 * Defines the schema update step that redefines customers.RestoreCustomerFromBackup, which inserts
 * one Customers row from its parameters and gives defaults to the optional contact and address
 * fields. The class follows the same pattern as the neighbouring steps: a cached ID and release
 * date, a shallow Clone, and an ApplyUpdate that sends the ALTER over a ready connection and waits
 * for it.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Types;
using Optional;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27025 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // Built from the namespace-qualified type name on the first read and kept in
                    // the field after that.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER PROCEDURE [customers].[RestoreCustomerFromBackup] setting default parameters value ";}
        }

        public override int SchemaVersion
        {
            get { return 27025; }
        }

        private DateTime _ReleaseDateTime ;
        
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            
                // @ID, @CustomerID, @DisplayName, @PrivateEndUser, @DCS_ID, @IDInstallation and
                // @RecordVersion have no default and must be passed. The nchar and char address
                // parameters are fixed at 50 characters, so a five-character ZipCode is stored
                // padded with trailing spaces. The VALUES list follows the column list position by
                // position, not the parameter order, so both lists must change together.
                string sql = @"ALTER PROCEDURE [customers].[RestoreCustomerFromBackup]
    @ID int,
	@CustomerID nvarchar(36), 
    @DisplayName nvarchar(255),   
    @CustomerNumber nvarchar(255) = null,      
	@Email nvarchar(100) = null, 
	@MobilePhone varchar(16) = null,   
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
	@Address2 nchar(50) = null,
	@City nchar(50) = null,
	@ZipCode char(50) = null,
	@State nchar(50) = null,
	@Country nchar(50) = null,    
    @PrefixPhone varchar(10) = null,
    @DCS_ID int,	
    @IDInstallation int,
    @RecordVersion int,
    @Guid uniqueidentifier = null

AS     
BEGIN
    SET NOCOUNT OFF;

	DECLARE @MyGUID uniqueidentifier
	SET @MyGUID = newid()
	IF (@GUID IS NULL)
		SET @GUID =  @MyGUID

    INSERT INTO Customers 
		(ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone, RecordVersion, Guid, CustomerNumber)
	VALUES 
		(@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @IDInstallation, @PrefixPhone, @RecordVersion,@Guid, @CustomerNumber)
END;";
                
                // ExecuteNonQuery returns an object that is awaited synchronously on the next
                // line.
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);

                result.Wait();

                return result.Result;
            }
            catch
            {
                // The bare catch turns every exception into false, so the cause is not passed on.
                return false;
            }
        }
    }
}
