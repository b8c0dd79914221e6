/*
 * Rewrites the CKeyType of every CKeys row from 3 to 10 in a single UPDATE, after checking that
 * the connection can run a command. The call blocks until it completes and reports false on any
 * exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11102 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "Update CKeys table. Change code value NORMAL CKey. "; } }

      public override int SchemaVersion { get { return 11102; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 07, 26);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Rows with any other CKeyType are left alone. Running the statement again after it
            // has run changes nothing unless new rows with 3 have appeared.
            string SQL = " update CKeys set CKeyType = 10 where CKeyType = 3 ;";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            TaskQuery.Wait();
            // Passes through unchanged the bool carried by the ExecuteNonQuery task.
            return TaskQuery.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
