using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to create the stored procedure [users].[CheckUserHasReadEULA].
   /// </summary>
   public class Update11089 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// GUID to uniquely identify the update.
      /// </summary>
      private Guid _Guid;
      
      /// <summary>
      /// Date of the release when this update was performed.
      /// </summary>
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Gets the GUID to uniquely identify the update.
      /// </summary>
      /// <value>The Guid of the update.</value>
      public override Guid ID
      {
         get
         {
            // The ID is derived from the full type name, so renaming or moving this class changes
            // the ID of the update.
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }

      /// <summary>
      /// Gets the description of what is updating.
      /// </summary>
      /// <value>The description of the update.</value>
      public override string Description
      {
         get { return @"CREATE PROCEDURE [users].[CheckUserHasReadEULA]"; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         get { return 11089; }
      }

      /// <summary>
      /// Gets the date of the release when this update was performed.
      /// </summary>
      /// <value>Release date and time.</value>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2016, 7, 15);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Apply the Database update.
      /// </summary>
      /// <param name="connection">Database connection.</param>
      /// <returns><c>true</c> if the update is successful; otherwise, <c>false</c>.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // An unknown user yields an empty result set rather than a row, so callers must handle
            // both no row and a stored 0.
            var sql = @"CREATE PROCEDURE [users].[CheckUserHasReadEULA]
   @IDInstallation int = 0,
   @IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;   
   SELECT HasReadEULA from Users where IDInstallation = @IDInstallation AND ID = @IDUser
END;";
            // CREATE fails if the procedure already exists, in which case this update returns
            // false.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
            task.Wait();
            return task.Result;
         }
         catch (Exception)
         {
            return false;
         }
      }
   }
}
