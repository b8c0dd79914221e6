/*
 * Defines the schema step that replaces the body of users.SetUserField, a procedure that writes
 * one chosen text column of a dbo.Users row picked by installation and user ID. Its identity
 * members follow the same pattern as the other steps: a GUID derived from the class name and a
 * release date, both cached on first read, plus a fixed version number. ApplyUpdate sends the
 * ALTER on the given connection, waits for it and returns the command's bool result. It returns
 * false if the connection is not ready or anything throws.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   /// <summary>
   /// One schema step that redefines users.SetUserField. Its ALTER needs the procedure to exist
   /// already.
   /// </summary>
   [Serializable]
   public class Update10241 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Filled once by the ID getter; a clone copies it along with the other fields.
      /// </summary>
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Keyed by this type's full name, so the value depends only on namespace and class
               // name.
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Create procedure [users].[SetUserField]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10241;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // Set on first read and reused afterward.
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2015, 11, 10);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Forwarding keeps a single applied flag shared by base-typed and interface-typed callers.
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

      /// <summary>
      /// Shallow copy, so value fields such as the cached ID and date are duplicated into the new
      /// instance.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      #endregion

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked before the command is built, so an unready connection returns false and
            // nothing reaches the server.
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }

            #region Create Statement Code
            // ALTER only succeeds if the procedure is already present. IDField selects one column:
            // 1 Titulation, 2 FirstName, 3 Surname, 4 MiddleName, 5 Suffix, 6 Notes, 7
            // UserLanguage. Every other column is assigned its own value. For example, IDField 9
            // matches no branch, so it rewrites the row with no change. NOCOUNT OFF lets the
            // caller see the affected row count.
            string lstrCommandText = @"ALTER PROCEDURE [users].[SetUserField] 
   @IDInstallation int,
    @IDUser int,
    @IDField int,
    @FieldValue nvarchar(MAX)
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Users SET 
         Titulation = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Titulation END),
         FirstName = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE FirstName END),
         Surname = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Surname END),
         MiddleName = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE MiddleName END),
         Suffix = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Suffix END),
         Notes = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Notes END),
         UserLanguage = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE UserLanguage END)       
      WHERE IDInstallation = @IDInstallation AND ID = @IDUser
END;";
            #endregion Create Statement Code

            // The whole ALTER is sent as one batch text; the procedure's parameters are only
            // declared in it, and no values are supplied here.
            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Waiting makes ApplyUpdate synchronous, so the new procedure body is in place before
            // the method can return true.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Exceptions from the readiness check, the command call or the faulted task all end
            // here and become false; no error detail is passed on.
            return false;
         }
      }
   }
}
