/*
 * Adds a PrivateEndUser tinyint column to the customers table for schema version 534, using the
 * table name resolved by DatabaseUtils.GetDBTableName. ApplyUpdate checks the connection, runs the
 * single ALTER TABLE and maps any failure to false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00534 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Add Private End User to [customers]";
      public override int SchemaVersion => 534;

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

      public IDatabaseUpdatePlugin Clone() =>  (IDatabaseUpdatePlugin)this.MemberwiseClone();
     

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return (false);
            }
            // {0} is replaced by the resolved Customers table name. NOT NULL with DEFAULT 0 lets
            // the column be added to a table that already has rows, because SQL Server fills each
            // existing row with 0. Running this again fails because the column exists, which makes
            // ApplyUpdate return false. No constraint name is given, so the server generates the
            // default constraint's name.
            string upgradeQuery = string.Format(
               @"ALTER TABLE {0} ADD PrivateEndUser tinyint NOT NULL DEFAULT 0;",
               DatabaseUtils.GetDBTableName("Customers")
            );
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Wait and Result block the caller until the command ends; any fault becomes an
            // exception caught below.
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
