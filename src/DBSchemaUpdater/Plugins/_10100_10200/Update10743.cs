using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Class Update10743
   /// </summary>
   /// <seealso cref="DBSchemaUpdaterCommon.DatabaseUpdatePluginBase" />
   /// <seealso cref="Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin" />
   public class Update10743 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Alter the stored procedure  [systemCounters].[GetNextIDElectronicKey] ";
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
            return 10743;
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

            // The procedure returns NextIDElectronicKey as it was before the increment, then skips
            // @KeyRange further numbers. For example, with the counter at 7 and @KeyRange at 3,
            // @NewIDElectronicKey becomes 7 and the counter ends at 11. A range of 0 or less takes
            // only one number. If no SystemCounters row matches, @NewIDElectronicKey is set to
            // NULL.
            string lquery = " ALTER PROCEDURE [systemCounters].[GetNextIDElectronicKey]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @KeyRange int = 0,\r\n   @NewIDElectronicKey int output\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n\r\n   SET @NewIDElectronicKey = NULL\r\n\r\n   -- take the current number and jump a @KeyRange number in one statement \r\n   UPDATE SystemCounters SET @NewIDElectronicKey = NextIDElectronicKey, NextIDElectronicKey = NextIDElectronicKey + 1 + CASE WHEN @KeyRange > 0 THEN @KeyRange ELSE 0 END WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\nEND  ;";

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
