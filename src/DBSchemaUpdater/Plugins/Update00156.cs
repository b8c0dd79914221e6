/*
 * Adds the NextIDLocalPD and NextIDCKey counter columns to the SystemCounters table; the
 * procedures from Update00157 and Update00158 read and advance these columns. ApplyUpdate checks
 * the connection, runs one ALTER TABLE, waits for it and returns the bool outcome.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00156 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid)) _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description => "Add the field NextIDLocalPD and NextIDCKey to the SystemsCounters table";

      public override int SchemaVersion => 156;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014, 7, 31);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // Each column is NOT NULL with DEFAULT 1, so SQL Server fills existing rows with 1
            // when the columns are added, and the first ID handed out for each system is 1.
            // Running this step twice fails because the columns already exist.
            string SQL = $@"ALTER TABLE {DatabaseUtils.GetDBTableName("SystemCounters")} ADD NextIDLocalPD int Not NULL DEFAULT 1, NextIDCKey int NOT NULL DEFAULT 1;"; 

            var result = connection.ExecuteNonQuery(SQL);
            result.Wait();
            return result.Result;
         }
         catch
         {
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }
   }
}
