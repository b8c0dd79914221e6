/*
 * Extends the user field lookup with code 7 for the UserLanguage column, keeping codes 1 to 6
 * unchanged. The procedure is altered in place, so it must already exist, as created by
 * Update10239. The class carries the standard metadata for version 10240 and delegates Applied
 * state to its base. ApplyUpdate executes the ALTER synchronously and returns false when the
 * connection is not ready or anything throws.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10240 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Empty Guid triggers a one-time computation from the type name.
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
            return "Alter procedure [users].[GetUserField] To support IDField 7 = UserLanguage";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10240;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2015, 11, 9);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Base class holds Applied; this forwards it.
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
         // Shallow copy; cached ID and release date carry over.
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
            // Example: @IDField 7 now returns UserLanguage, while 8 still falls through to NULL.
            // The CASE keeps the earlier mapping, so callers using codes 1 to 6 see the same
            // columns.
            string lstrCommandText = @"ALTER PROCEDURE [users].[GetUserField] 
   @IDInstallation int,
    @IDUser int,
    @IDField int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT 
      CASE @IDField
         WHEN 1 THEN Titulation
         WHEN 2 THEN FirstName
         WHEN 3 THEN Surname
         WHEN 4 THEN MiddleName
         WHEN 5 THEN Suffix
         WHEN 6 THEN Notes
            WHEN 7 THEN UserLanguage
               ELSE NULL
   END FROM dbo.Users WHERE IDInstallation = @IDInstallation AND ID = @IDUser
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Blocks so the result is ready before returning.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Exceptions become a false result.
            return false;
         }
      }
   }
}
