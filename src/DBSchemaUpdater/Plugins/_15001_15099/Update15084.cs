/*
 * Defines schema step 15084, which adds a Guid column to the Customers table. The step has a
 * lazily cached ID and release date. ApplyUpdate sends one ALTER TABLE statement and waits for it
 * to finish. Steps 15087 to 15089 create procedures that use this column, so this step has to come
 * before them.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15084 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Defaults here mean "not yet computed".
      /// </summary>
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // The ID is computed once from the DNS namespace and the full type name.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Add the Guid field to the Customers table"; }
      }

      public override int SchemaVersion
      {
         get { return 15084; }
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
         // Both cached fields are value types, so the shallow copy keeps their values.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Without a ready connection nothing is altered and the step returns false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // Because the column is NOT NULL with DEFAULT newid(), SQL Server fills every existing
            // Customers row with its own new value, which lets the column be added to a non-empty
            // table.
            string sqlCommand = @"ALTER TABLE Customers Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Waiting here makes the step synchronous. A fault rethrows as an AggregateException.
            t.Wait();
            return t.Result;
         }
         catch
         {
            // Exceptions, including SQL Server rejecting the ALTER when the column already exists,
            // are reported as false.
            return false;
         }
      }
   }
}
