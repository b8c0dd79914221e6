using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Class Update10746
   /// </summary>
   /// <seealso cref="DBSchemaUpdaterCommon.DatabaseUpdatePluginBase" />
   /// <seealso cref="Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin" />
   public class Update10746 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Fields

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion

      #region Properties

      /// <summary>
      /// Gets a value indicating whether applied.
      /// </summary>
      /// <value><c>true</c> if applied; otherwise, <c>false</c>.</value>
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      /// <summary>
      /// Gets the applied date time.
      /// </summary>
      /// <value>The applied date time.</value>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      /// <summary>
      /// Gets the identifier.
      /// </summary>
      /// <value>The identifier.</value>
      public override Guid ID
      {
         get
         {
            // The ID is derived from the type's full name, so it stays the same across runs as
            // long as the class keeps its name and namespace.
            if ( _Guid == default( Guid ) ) _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );

            return _Guid;
         }
      }

      /// <summary>
      /// Gets the description.
      /// </summary>
      /// <value>The description.</value>
      public override string Description
      {
         get
         {
            return "Drop and recreate as clustered index   [KeyGroups_IND_IDInstallation_IDSystem_ID]  on [KeyGroups] table";
         }
      }

      /// <summary>
      /// Gets the version.
      /// </summary>
      /// <value>The schema version.</value>
      public override int SchemaVersion
      {
         get
         {
            return 10746;
         }
      }

      /// <summary>
      /// Gets the release date time.
      /// </summary>
      /// <value>The release date time.</value>
      public override DateTime ReleaseDateTime
      {
         get
         {
            // A default DateTime marks the field as not yet set. The value is then built once and
            // cached.
            if ( _ReleaseDateTime == default( DateTime ) ) _ReleaseDateTime = new DateTime( 2016, 03, 18);

            return _ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>IDatabaseUpdatePlugin.</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone is a shallow copy that carries over the cached field values.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      /// <summary>
      /// Applies the update.
      /// </summary>
      /// <param name="connection">The connection.</param>
      /// <returns><c>true</c> if success, <c>false</c> otherwise.</returns>
      public override bool ApplyUpdate( object connection )
      {
         try
         {
            // An unusable connection is reported as a failed step, and no exception is raised.
            if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) ) return false;

            // The DROP must come before the CREATE because the new index reuses the same name. If
            // the DROP fails, the batch fails and the step reports false. Building the index as
            // unique and clustered physically orders KeyGroups by IDInstallation, IDSystem and ID.
            // It also rejects duplicate ID values within an installation and system.
            string lquery = "  DROP INDEX [KeyGroups_IND_IDInstallation_IDSystem_ID] ON [dbo].[KeyGroups];\r\n\r\nCREATE UNIQUE CLUSTERED INDEX [KeyGroups_IND_IDInstallation_IDSystem_ID] ON [dbo].[KeyGroups]\r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC,\r\n   [ID] ASC\r\n) ;";

            var lresult = DatabaseUtils.ExecuteNonQuery( connection, lquery );
            // Wait blocks until the command finishes. If the task faults, the exception is
            // rethrown into the catch below.
            lresult.Wait();

            return lresult.Result;
         }
         catch 
         {            
            // Any exception becomes false, so no error detail reaches the caller.
            return false;
         }  

      }

      #endregion

   }

}
