/*
 * Registers a schema update that adds a clustered index on the ID column of the AAKeys table. The
 * identity members follow the same lazy-cached pattern as the other update steps, and ApplyUpdate
 * sends one statement and blocks for the result.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10502 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }


      public override string Description
      {
         get { return @"Create Index on AAKeys"; }
      }


      public override int SchemaVersion
      {
         get { return 10502; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 1, 25);
            }
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// Hides the base Clone. MemberwiseClone makes a shallow copy, so the cached ID and release
      /// date carry over.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

            // A table can hold only one clustered index, so this fails if AAKeys already has one,
            // such as a clustered primary key. The index is not declared UNIQUE, so duplicate IDs
            // do not block it.
            sqlCmd =
            @" create clustered index AAKeys_IND_ID on AAKeys (ID) ;";



            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
