/*
 * Registers a schema update that creates a nonclustered index on the Users table, keyed by
 * installation and deleted flag. ApplyUpdate sends the CREATE INDEX statement and blocks for the
 * result, returning false when the connection is not ready or any exception occurs.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10573 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return @"CREATE Index [Users_IND_IDInstallation_IDInstallation_Deleted]  to speed users acces ;"; }
      }


      public override int SchemaVersion
      {
         get { return 10573; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 5);
            }
            return _ReleaseDateTime;
         }
      }
      /// <summary>
      /// Makes a shallow MemberwiseClone copy, hiding the base Clone.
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

// With the INCLUDE list, queries that filter Users by IDInstallation and Deleted and read only
// these columns can be answered from the index alone, without looking up the table rows. The
// statement fails if an index with this name already exists on the table, so the step also fails
// on a rerun.
sqlCmd = @" CREATE NONCLUSTERED INDEX [Users_IND_IDInstallation_IDInstallation_Deleted]
ON [dbo].[Users] ([IDInstallation],[Deleted])
INCLUDE ([Username],[ID],[Titulation],[FirstName],[MiddleName],[Surname],[Suffix],[UserType],[UserImage],[ContactInformation],[Active],[LoggedIn],[Notes],[UserLanguage],[RecordVersion],[IDKey])
 ; ";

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
