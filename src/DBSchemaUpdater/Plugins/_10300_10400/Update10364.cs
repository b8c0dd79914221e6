/*
 * Rewrites the stored procedure customers.CreateCustomer so its parameter types match the column
 * changes in Update10356 to Update10363; the procedure inserts one Customers row from those
 * parameters. ID and ReleaseDateTime are cached on first read. ApplyUpdate checks the connection
 * before running the ALTER batch and blocks for the result.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;

    public class Update10364 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                // The verbatim string spans two source lines, so the line break and indentation
                // are part of the returned text.
                return @"Change Customers CustomerID to nvarchar(36), DisplayName to nvarchar(255), Email to nvarchar(100), Address1 to nchar(50), Address2 to nchar(50), 
                City to nchar(50), State to nochar(50) and Country to nchar(50) in Store Procedure customers.CreateCustomer";
            }
        }

        public override int SchemaVersion
        {
            get { return 10364; }
        }

        public  override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 26);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                    return false;

                // The 15 columns and 15 VALUES match by position, so adding or reordering a column
                // means editing both lists. @ID, @CustomerID, @DisplayName, @Email, @MobilePhone
                // and @PrivateEndUser have no default and must be passed, while DCS_ID and
                // IDInstallation default to 0. A NULL @CustomerID or @DisplayName fails the
                // insert, because those columns are NOT NULL after Update10356 and Update10357.
                string query = @"ALTER PROCEDURE [customers].[CreateCustomer]
   @ID int,
   @CustomerID nvarchar(36), 
    @DisplayName nvarchar(255),     
   @Email nvarchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0,
    @PrivateEndUser tinyint,
    @Address1 nchar(50) = null,
   @Address2 nchar(50) = null,
   @City nchar(50) = null,
   @ZipCode char(50) = null,
   @State nchar(50) = null,
   @Country nchar(50) = null,
    @IDInstallation int = 0,
    @PrefixPhone varchar(10) = null
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Customers (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, IDInstallation, PrefixPhone)
   VALUES (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @IDInstallation, @PrefixPhone)
END;";
                var task = connection.ExecuteNonQuery(query);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
