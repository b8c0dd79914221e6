/*
 * Upgrade step 535 replaces [customers].[CreateCustomer] so that each new customer row also gets a
 * PrivateEndUser value. The class gives the step its identity, version number, description and
 * release date, with ID and date built on first read and cached in fields. ApplyUpdate checks the
 * connection, sends one fixed ALTER PROCEDURE script and blocks until the result comes back.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00535 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// An all-zero Guid means the ID has not been computed yet; the first read of ID fills it,
      /// and later reads return the cached value.
      /// </summary>
      private Guid _Guid = default(Guid);
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID comes from the type name, so a rename changes it.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return (_Guid);
         }
      }

      public override string Description => "Edit Stored Procedure [customers].[CreateCustomer] ";
      /// <summary>
      /// The INSERT writes PrivateEndUser, a column that step 534 adds, so that column must exist
      /// when this step runs.
      /// </summary>
      public override int SchemaVersion => 535;

      private DateTime _ReleaseDateTime = default(DateTime);
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 12, 1);
            }
            return (_ReleaseDateTime);
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release date were
      /// already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() =>  (IDatabaseUpdatePlugin)this.MemberwiseClone();
     

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // When the connection cannot run a command, no script is sent and the step reports
            // failure.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return (false);
            }
            // @PrivateEndUser has no default, so every caller must pass it once this step is
            // applied. @DCS_ID falls back to 0 when a caller omits it.
            string upgradeQuery = string.Format(
               @"ALTER PROCEDURE [customers].[CreateCustomer]
   @ID int,
   @CustomerID varchar(36), 
    @DisplayName varchar(255),     
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @DCS_ID int = 0,
    @PrivateEndUser tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Customers (ID, CustomerID, DisplayName, Email, MobilePhone, DCS_ID, PrivateEndUser)
   VALUES (@ID, @CustomerID, @DisplayName, @Email, @MobilePhone, @DCS_ID, @PrivateEndUser)
END;");
            // The returned task's boolean Result is this step's success flag.
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Wait rethrows script errors, and the catch turns them into false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Any exception gives false.
            return (false);
         }
      }

      #region IDatabaseUpdatePlugin interface stuff
      /// <summary>
      /// These explicit interface members forward to the base class, so reads and writes through
      /// the interface share the base class's applied state.
      /// </summary>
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
