/*
 * Defines schema step 15089, which creates [customers].[RestoreCustomerFromBackup], a procedure
 * that inserts one Customers row from explicitly supplied values. It depends on the Guid column
 * added in step 15084. The ID and release date are cached on first read. ApplyUpdate sends the
 * CREATE batch and waits for it, returning false on any failure.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15089 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Defaults mark the values as not yet computed.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived once from the DNS namespace and the full type name.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "CREATE STORE PROCEDURE [customers].[RestoreCustomerFromBackup]"; }
      }

      public override int SchemaVersion
      {
         get { return 15089; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 11);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // The memberwise copy duplicates both cached value-type fields.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // An unready connection ends the step with false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The procedure inserts the caller's ID and Guid explicitly, so a restored row keeps
            // its original identifiers instead of receiving a fresh newid() value. The address,
            // location and phone-prefix parameters default to NULL, so a caller may omit them, for
            // example when restoring a customer with no address. The column list and VALUES list
            // are in the same order, and NOCOUNT OFF lets the caller see the inserted row count.
            string sqlCommand =
            @"CREATE PROCEDURE [customers].[RestoreCustomerFromBackup]
    @ID int,
   @CustomerID nvarchar(36), 
    @DisplayName nvarchar(255),     
   @Email nvarchar(100), 
   @MobilePhone varchar(16),   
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
    @Guid uniqueidentifier

AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Customers 
      (ID, CustomerID, DisplayName, Email, MobilePhone, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country, PrefixPhone, DCS_ID, IDInstallation, RecordVersion, Guid )
   VALUES 
      (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country, @PrefixPhone, @DCS_ID, @IDInstallation, @RecordVersion,@Guid)
END;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Blocks until the CREATE completes. Errors surface as an AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // All exceptions are absorbed and reported as a failed step.
            return false;
         }
      }
   }
}
