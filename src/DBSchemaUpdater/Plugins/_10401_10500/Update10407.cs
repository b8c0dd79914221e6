/*
 * Registers schema version 10407, which redefines the stored procedure [users].[SetUserField] so
 * that field number 8 writes the Active column of Users. The properties supply the plugin's ID,
 * description, schema version and release date. ID and ReleaseDateTime compute their values on
 * first read and cache them in private fields, which Clone copies into the new instance.
 * ApplyUpdate checks the connection, sends the ALTER PROCEDURE batch through
 * DatabaseUtils.ExecuteNonQuery, blocks until it finishes and reduces every outcome to a bool.
 */
#region Used namespaces

using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._10401_10500
{
   /// <summary>
   /// Implements database schema update plugin for version 10407.
   /// </summary>
   public class Update10407 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      /// <summary>
      /// Plugin ID field.
      /// </summary>
      private Guid _Guid;

      /// <summary>
      /// Release date & time field.
      /// </summary>
      private DateTime _ReleaseDateTime;

      #endregion

      #region Public Propeties

      /// <summary>
      /// Plugin ID.
      /// </summary>
      public override Guid ID
      {
         get
         {
            // default(Guid) marks "not yet computed", so the GUID is built once from the type's
            // full name and then reused.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// Plugin description.
      /// </summary>
      public override string Description
      {
         get
         {
            return "Alter the stored procedure [users].[SetUserField] to modify Active field";
         }
      }

      /// <summary>
      /// Release schema version.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10407;
         }
      }

      /// <summary>
      /// Release date and time.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            // Same lazy pattern as ID: the fixed date is built on first read and cached.
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 21);
            }
            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// Creates a shallow copy of the object.
      /// </summary>
      /// <returns></returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone is shallow, so the clone starts with whatever ID and date this instance
         // has already cached.
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      /// <summary>
      /// Perform a database update against the update connection object
      /// </summary>
      /// <param name="connection">Update connection object.</param>
      /// <returns>true on success, false on failure.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // An unusable connection ends the update with false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // Each CASE keeps a column's current value unless @IDField selects it; for example,
            // @IDField = 8 writes @FieldValue into Active and leaves the others untouched. SQL
            // Server converts the varchar value to Active's type implicitly, so it must be a value
            // that type accepts. RecordVersion is raised on every matched row, even for an
            // @IDField outside 1 to 8; OUTPUT copies the new value (5 becomes 6) into @TempTable
            // for @NewRecordVersion. If no row matches, the table is empty and @NewRecordVersion
            // keeps its value from entry.
            string updateQuery = 
@"ALTER PROCEDURE [users].[SetUserField] 
   @IDInstallation int,
    @IDUser int,
    @IDField int,
    @FieldValue varchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Users SET 
         Titulation = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Titulation END),
         FirstName = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE FirstName END),
         Surname = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Surname END),
         MiddleName = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE MiddleName END),
         Suffix = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Suffix END),
         Notes = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Notes END),
         UserLanguage = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE UserLanguage END),
            Active = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE Active END),
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE IDInstallation = @IDInstallation AND ID = @IDUser

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
            Task<bool> response = DatabaseUtils.ExecuteNonQuery(connection, updateQuery);
            // Wait blocks the caller until the command completes; an exception it raises lands in
            // the catch below.
            response.Wait();
            return response.Result;
         }
         catch
         {
            // Any exception, from the readiness check, the command or Wait, is reported as a plain
            // false.
            return false;
         }
      }
      #endregion

   }
}
