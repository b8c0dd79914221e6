/*
 * Redefines the customers.CreateCustomer stored procedure so a new customer row can carry the
 * PrivateEndUser flag and the six address fields, for schema version 538. The INSERT names those
 * columns, so it depends on the columns added by the version 534 and 537 plugins being present in
 * Customers. ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as one command and
 * returns false on any failure.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00538 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return (_Guid);
         }
      }

      public override string Description => "Edit Stored Procedure [customers].[CreateCustomer] ";
      public override int SchemaVersion => 538;

      private DateTime _ReleaseDateTime = default(DateTime);
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 12, 3);
            }
            return (_ReleaseDateTime);
         }
      }

      public IDatabaseUpdatePlugin Clone() =>  (IDatabaseUpdatePlugin)this.MemberwiseClone();
     

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return (false);
            }
            // Parameter defaults decide what a caller may leave out: DCS_ID falls back to 0 and
            // each address field to NULL. PrivateEndUser has no default, so every call must pass
            // it. For example, a call giving only ID, CustomerID, DisplayName, Email, MobilePhone
            // and PrivateEndUser inserts a row with DCS_ID 0 and all six address columns NULL.
            // string.Format gets no arguments here, so the text must stay free of braces.
            string upgradeQuery = string.Format(
               @"ALTER PROCEDURE [customers].[CreateCustomer]
   @ID int,
   @CustomerID varchar(36), 
    @DisplayName varchar(255),     
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0,
    @PrivateEndUser tinyint,
    @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Customers (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser, Address1, Address2, City, ZipCode, State, Country)
   VALUES (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser, @Address1, @Address2, @City, @ZipCode, @State, @Country)
END;");
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Blocks until the ALTER finishes; a failure raises an exception that the catch maps
            // to false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            return (false);
         }
      }

      #region IDatabaseUpdatePlugin interface stuff
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return (base.Applied);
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
            return (base.AppliedDateTime);
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }
      #endregion
   }
}
