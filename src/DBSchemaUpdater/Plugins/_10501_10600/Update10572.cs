/*
 * Drops the index Users_IND_IDInstallation from dbo.Users as schema step 10572 and reports success
 * as a bool. The ID, description, version and release date are constant values exposed through
 * overridden properties. ApplyUpdate checks the connection, runs one DROP INDEX synchronously and
 * turns any exception into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Removes Users_IND_IDInstallation from Users.
   /// </summary>
   public class Update10572 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               // The value depends on the full type name and is cached in _Guid, so renaming the
               // class or its namespace can change it.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }


      public override string Description
      {
         get { return @"DROP Index Users_IND_IDInstallation  it is not used ;"; }
      }


      public override int SchemaVersion
      {
         get { return 10572; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            // A DateTime field starts as DateTime.MinValue, so that value marks the date as not
            // yet set.
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 5);
            }
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// Because of new, this hides the base Clone instead of overriding it, so a call through a
      /// base-class reference does not reach it. MemberwiseClone also copies the cached _Guid and
      /// _ReleaseDateTime values.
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
           
            // If the connection is not ready, this returns false before any SQL runs.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

      // DROP INDEX fails if the index is absent, so this step fails on a database where it was
      // never created or was already removed. The replacement index is added by schema version
      // 10573.
      sqlCmd = @" drop index Users_IND_IDInstallation on [dbo].[Users]; ";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            // Wait blocks until the drop finishes. A faulted task throws an AggregateException
            // here, and the catch below turns it into false.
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
