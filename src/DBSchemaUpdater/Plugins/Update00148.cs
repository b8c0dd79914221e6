/*
 * Adds a unique nonclustered index on the LocalPDs table, keyed by installation, system and ID, as
 * one numbered schema step. ID and ReleaseDateTime fill private caches the first time they are
 * read. ApplyUpdate checks the connection, runs one CREATE INDEX statement and reports the outcome
 * as a bool.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00148 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The GUID is built once from the full type name and then cached, so later reads
            // return the stored value; a Guid.Empty result would simply be recomputed on the next
            // read.
            if (_Guid == default(Guid)) _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description => "Creation of the LocalPDs index ";

      public override int SchemaVersion => 148;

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

            // IGNORE_DUP_KEY = OFF makes any later insert that repeats an (IDInstallation,
            // IDSystem, ID) triple fail with an error, and the CREATE itself fails if duplicate
            // triples already exist in the table.
            string SQL = $@"CREATE UNIQUE NONCLUSTERED INDEX [LocalPD_IND_IDInstallation_IDSystem_ID] ON {DatabaseUtils.GetDBTableName("LocalPDs")} 
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];"; ;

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
