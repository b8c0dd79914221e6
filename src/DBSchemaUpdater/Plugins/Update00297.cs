/*
 * Creates the stored procedure [counters].[GetNextIDElectronicProduct] as version 297. It hands
 * out electronic product IDs by bumping the counter column added by Update00295 and returning the
 * value the counter held before the increment. The counters schema must already exist for the
 * CREATE to succeed.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00297 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Computed on first read and cached.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Add the [counters.GetNextIDElectronicProduct] stored procedure"; } }

      public override int SchemaVersion { get { return 297; } }
      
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
            // A connection that is not ready yields false.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The UPDATE and SELECT run inside one transaction, so the increment and the read are
            // committed together. Worked example: with the counter at 1 (the default from
            // Update00295), a call sets it to 2 and returns 2 - 1 = 1. The next call returns 2.
            // The UPDATE has no WHERE, so every row of the counters table is incremented. The
            // table name for the UPDATE comes from the helper through {0}.
            string statetement = string.Format("CREATE PROCEDURE [counters].[GetNextIDElectronicProduct]\r\n" +
                                               "AS\r\n" +
                                               "BEGIN\r\n" +
                                               "   SET NOCOUNT ON;\r\n" +
                                               "   BEGIN TRANSACTION;\r\n" +
                                               "   UPDATE {0} SET NextIDElectronicProduct = NextIDElectronicProduct + 1\r\n" +
                                               "   SELECT NextIDElectronicProduct - 1 FROM Counters\r\n" +
                                               "   COMMIT TRANSACTION;\r\n" +
                                               "END;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Counters"));

            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Blocks on the task; a CREATE that fails, for example because the procedure already
            // exists, surfaces here and becomes false.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
