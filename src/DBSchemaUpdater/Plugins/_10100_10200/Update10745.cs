using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Class Update10745
   /// </summary>
   /// <seealso cref="DBSchemaUpdaterCommon.DatabaseUpdatePluginBase" />
   /// <seealso cref="Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin" />
   public class Update10745 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // The ID is derived from the type's full name, so it stays stable as long as the class
            // name is unchanged.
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
            return "Alter the stored procedure  [systemCounters].[GetNextIDCKey] ";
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
            return 10745;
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

            // The procedure returns the counter value as it was before the increment, then moves
            // the counter past @CkeyRange extra numbers. For example, with NextIDCKey at 100 and
            // @CkeyRange at 5, @NewCKeyID becomes 100 and the counter ends at 106. Unlike the
            // three sibling procedures, this one has no SET NOCOUNT ON, and @IDInstallation and
            // @IDSystem have no defaults, so callers must pass both.
            string lquery = "  ALTER PROCEDURE [systemCounters].[GetNextIDCKey]\r\n   -- Add the parameters for the stored procedure here\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @CkeyRange int = 0,\r\n   @NewCKeyID int output\r\nAS\r\nBEGIN\r\n   SET XACT_ABORT ON\r\n   BEGIN TRANSACTION\r\n\r\n   UPDATE SystemCounters Set @NewCKeyID = NextIDCKey, NextIDCKey = NextIDCKey + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation\r\n\r\n   -- check if we have to jump a @KeyRange number \r\n   IF @CkeyRange > 0 \r\n      UPDATE SystemCounters SET NextIDCKey = NextIDCKey + @CkeyRange WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n\r\n   COMMIT TRANSACTION\r\nEND  ;";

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
