/*
 * Adds six address columns to the customers table for schema version 537. The structure matches
 * the other plugins: a lazily cached ID and release day, a shallow Clone, and an ApplyUpdate that
 * runs one ALTER TABLE and returns false on an unready connection or any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00537 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Add Address fields to [customers]";
      public override int SchemaVersion => 537;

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
            // All six columns go in one ALTER TABLE statement, so SQL Server adds either all of
            // them or none. They are nullable with no default, so existing rows read NULL.
            // char(50) is fixed width, so stored values are padded with trailing spaces up to 50
            // characters. A repeat run fails on the first column that already exists and returns
            // false.
            string upgradeQuery = string.Format(
               @"ALTER TABLE {0} ADD Address1 char(50), Address2 char(50), City char(50), ZipCode char(50), State char(50), Country char(50)",
               DatabaseUtils.GetDBTableName("Customers")
            );
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Synchronous wait on the command; exceptions end in the catch.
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
