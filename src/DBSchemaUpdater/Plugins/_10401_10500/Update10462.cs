/*
 * Adds an integer RecordVersion column to the Configuration table as a single numbered schema
 * step. The updater reads the metadata properties and then calls ApplyUpdate with a connection
 * object, which reports success as a bool instead of throwing.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   public class Update10462 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Stays at default(Guid) until the ID getter first fills it, so the all-zero value only
      /// means "not computed yet".
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Adding the RecordVersion field to the Configuration table"; }
      }
      public override int SchemaVersion
      {
         get { return 10462; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 01, 14);
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// MemberwiseClone copies both cached fields by value, so a clone returns the same ID and
      /// date without recomputing them.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // NOT NULL with DEFAULT(1) makes SQL Server fill every existing row with 1. A second
            // run fails because the column already exists, and that ends as false.
            string command = "ALTER TABLE Configuration ADD RecordVersion INT NOT NULL DEFAULT(1);";
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            // Wait blocks until the command finishes. A faulted task throws an AggregateException
            // here, which the bare catch turns into false.
            ret.Wait();
            return ret.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
