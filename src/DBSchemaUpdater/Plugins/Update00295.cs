/*
 * Adds the NextIDElectronicProduct counter column to the Counters table as version 295. The stored
 * procedure created by Update00297 reads and increments this column.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00295 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Computed once from the DNS namespace and the type name, then cached.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Add the NextIDElectronicProduct to the Counters Table"; } }

      public override int SchemaVersion { get { return 295; } }
      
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
            // The update returns false early when the connection is not ready.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The column is NOT NULL with DEFAULT 1, so SQL Server fills every existing row with 1
            // when it adds the column. The first ID handed out is therefore 1. The default
            // constraint is unnamed, so SQL Server gives it a generated name. The statement fails
            // if the column already exists.
            string statetement = string.Format("ALTER TABLE {0} ADD NextIDElectronicProduct INT NOT NULL DEFAULT 1;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Counters"));

            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Blocks until the ALTER finishes; errors arrive here and are turned into false.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
