/*
 * Creates the database schema [electronicProducts], owned by dbo, as plugin version 293.
 * Update00299 creates its procedure inside this schema, so this update has to be applied before
 * that one.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00293 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Cached after the first computation from the DNS namespace and the type name.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Create schema [electronicProducts]"; } }

      public override int SchemaVersion { get { return 293; } }
      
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
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // CREATE SCHEMA fails if the schema already exists. Running this update a second time
            // therefore returns false through the catch.
            string statement = "CREATE SCHEMA [electronicProducts] AUTHORIZATION [dbo];";

            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statement);
            // Waits for the asynchronous execution to finish before reading Result.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
