/*
 * Adds a non-unique composite index on installation and computer to the setup options table, as
 * one step of the schema updater. The metadata properties report a name-derived ID, a description,
 * schema version 10232 and a fixed release date. The Applied state is passed through to the base
 * class. ApplyUpdate checks the connection, puts the resolved table name into the CREATE INDEX
 * text, runs it synchronously and turns any failure into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10232 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // An empty Guid means "not yet computed". On first read the ID is built from the DNS
            // namespace constant and the full type name, so renaming or moving the class changes
            // its input.
            if (_Guid == new Guid())
            {
                  _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Create of Setup Options installation-computer index";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10232;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2015, 11, 2);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// The explicit interface members only forward to the base class, so the interface and the
      /// base class share one Applied state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone makes a shallow copy; both private fields are value types, so the
         // cached ID and date carry over.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      #endregion

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }

            #region Create Statement Code
            // The table name from GetDBTableName replaces {0}. IDInstallation is the leading key
            // column, so lookups by installation alone can still use the index. With DROP_EXISTING
            // OFF, running this when the index already exists fails.
            string lstrCommandText =
               String.Format(@"CREATE NONCLUSTERED INDEX [SetupOptions_IND_IDInstallation_IDComputer] ON {0} 
(
   [IDInstallation] ASC,
   [IDComputer] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("SetupOptions"));
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Every exception, including one raised through Wait, ends up here and yields false
            // with no detail.
            return false;
         }
      }
   }
}
