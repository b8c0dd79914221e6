/*
 * Defines schema step 15085, which adds a Guid column to the Resellers table. The ID and release
 * date are cached on first read. ApplyUpdate runs one ALTER TABLE statement synchronously and
 * reports the outcome as a bool. The lookup procedure created in step 15086 filters Resellers on
 * this column.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15085 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Defaults mark the values as not yet filled in by the getters.
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is derived once from the DNS namespace and the full type name, then reused.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Add the Guid field to the Resellers table"; }
      }

      public override int SchemaVersion
      {
         get { return 15085; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // The memberwise copy carries the cached value-type fields into the clone.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // The step fails early if the connection cannot run a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // NOT NULL together with DEFAULT newid() gives each existing Resellers row a distinct
            // value as the column is added, so no row is left empty.
            string sqlCommand = @"ALTER TABLE Resellers Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // The method blocks until the ALTER finishes. A failure rethrows as an
            // AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Any exception, including one raised because the column already exists, becomes
            // false.
            return false;
         }
      }
   }
}
