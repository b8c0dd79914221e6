/*
 * Adds a unique nonclustered index on (IDInstallation, ID) to ElectronicProducts as version 296.
 * It needs the table from Update00294 to exist. The index is what lets the procedure from
 * Update00299 treat its WHERE clause as matching at most one row.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00296 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Lazily computed from the DNS namespace and type name, then cached in _Guid.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Create the Index for the Electronic Products table"; } }

      public override int SchemaVersion { get { return 296; } }
      
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime))
                                                          _ReleaseDateTime = new DateTime(2014,09,26);
                                                       return _ReleaseDateTime;} }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Returns false before building the index if the connection cannot run a command.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // CREATE UNIQUE fails if the table already holds two rows with the same installation
            // and ID, or if the index already exists. With IGNORE_DUP_KEY = OFF, a later insert
            // that repeats a pair raises an error instead of being silently skipped. ONLINE = OFF
            // means the table is locked while the index is built. string.Format has nothing to
            // substitute here.
            string statetement = string.Format(
                                 "CREATE UNIQUE NONCLUSTERED INDEX [ElectronicProducts_IND_IDInstallation_ID] ON [dbo].[ElectronicProducts] \r\n(\r\n" +
                                 "   [IDInstallation] ASC,\r\n" +
                                 "   [ID] ASC\r\n" +
                                 ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];");

            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Waits for the index build to complete; failures end in the catch.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
