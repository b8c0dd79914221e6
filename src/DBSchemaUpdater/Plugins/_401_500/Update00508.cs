/*
 * Creates the empty database schema systemIDCards, owned by dbo, as schema version 508. Identity,
 * release day, cloning and the Applied members follow the same pattern as the other plugins here,
 * and ApplyUpdate returns false on an unready connection or on any exception.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Optional;

namespace DBSchemaUpdater.Plugins._401_500
{
   public class Update00508 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // Same derivation as the other plugins: the DNS namespace constant plus the full
               // type name, computed once and cached.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return (_Guid);
         }
      }

      public override string Description => "Create schema systemIDCards";
      public override int SchemaVersion => 508;

      private DateTime _ReleaseDateTime = default(DateTime);
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 11, 25);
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
            // SQL Server requires CREATE SCHEMA to be the only statement in its batch, so nothing
            // else is sent with it. If the schema already exists the command errors and
            // ApplyUpdate returns false, so a second run reports failure rather than success.
            string upgradeQuery = string.Format(
               @"CREATE SCHEMA [systemIDCards] AUTHORIZATION [dbo];"
            );
            var task = DatabaseUtils.ExecuteNonQuery(
               connection,
               upgradeQuery
            );
            // Blocks on the command; a fault is rethrown as an AggregateException and caught
            // below.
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
