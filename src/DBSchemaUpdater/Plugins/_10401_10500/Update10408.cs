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
   /// Implements database schema update plugin for version 10408.
   /// </summary>
   public class Update10408 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            if (_Guid == default(Guid))
            {
               // The ID is derived from the type name, not hard-coded, and cached after the first
               // read.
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
            return "Alter procedure [users].[GetUserField] To support IDField 8 = Active";
         }
      }

      /// <summary>
      /// Release schema version.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10408;
         }
      }

      /// <summary>
      /// Release date and time.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               // The same release date is shared across this group of steps.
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
            // The step returns false without running the ALTER when the connection is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // Field 8 returns Active converted to varchar(1), so the bit reads back as '0' or '1'
            // next to the text fields. An IDField outside 1 to 8 yields NULL, and a user that does
            // not exist yields no row. The numbering must stay in step with SetUserField from
            // version 10407.
            string updateQuery = 
@"ALTER PROCEDURE [users].[GetUserField] 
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
            WHEN 8 THEN Convert(varchar(1), Active)
               ELSE NULL
   END , RecordVersion FROM dbo.Users WHERE IDInstallation = @IDInstallation AND ID = @IDUser
END;"; 
            Task<bool> response = DatabaseUtils.ExecuteNonQuery(connection, updateQuery);
            response.Wait();
            // True only when ExecuteNonQuery reports success.
            return response.Result;
         }
         catch
         {
            // Every exception, including one from Wait, becomes false.
            return false;
         }
      }
      #endregion
   }
}
