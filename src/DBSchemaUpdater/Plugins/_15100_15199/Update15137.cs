/*
 * Defines schema step 15137 for the updater by exposing a stable ID, a description, a version
 * number and a release timestamp, and applies it by sending one ALTER PROCEDURE batch over the
 * given connection. ID and ReleaseDateTime are filled lazily: each backing field starts at its
 * default value and is set on the first read. ApplyUpdate checks the connection, sends the batch,
 * blocks until the asynchronous execution ends, and turns its result or any exception into a bool.
 */
namespace DBSchemaUpdater.Plugins._15100_15199
{
   /// <summary>
   /// Step 15137 rewrites the procedure that links a key to a user, allowing both key type 1 and
   /// key type 10.
   /// </summary>
   public class Update15137 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
       /// <summary>
       /// The default (all-zero) Guid marks "not yet computed", so ID builds it on first access.
       /// </summary>
       private System.Guid _Guid = new System.Guid();
       private System.DateTime _ReleaseDateTime = new System.DateTime();
       public override System.Guid ID
       {
           get
           {
               // The ID is derived from the runtime type's full name, so every instance and clone
               // of this class reports the same ID without storing it anywhere.
               if (this._Guid == new System.Guid())
                   this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
               return this._Guid;
           }
       }
       public override string Description => "ALTER PROCEDURE [users].[IssueKeyToUser] to change key type";

       public override int SchemaVersion => 15137;

       public override System.DateTime ReleaseDateTime
       {
           get
           {
               // Same lazy pattern as ID: a default DateTime means the field has not been set yet.
               if (this._ReleaseDateTime == new System.DateTime())
                   this._ReleaseDateTime = new System.DateTime(2016, 10, 26);
               return this._ReleaseDateTime;
           }
       }

       /// <summary>
       /// MemberwiseClone gives a shallow copy, so any ID or release date already cached is carried
       /// into the clone.
       /// </summary>
       public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() => (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();

       /// <summary>
       /// Replaces the procedure body and returns false when the connection is not ready or the
       /// ALTER fails.
       /// </summary>
       public override bool ApplyUpdate(object connection)
       {
           try
           {
               // Returning false here skips the ALTER entirely, leaving the existing procedure
               // untouched.
               if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                   return false;

               // In the new body the user row must be active and have IDKey 0, and each UPDATE
               // must touch exactly one row or everything rolls back and the procedure returns 0.
               // For example, a user who already holds key 5 matches no rows, so the caller gets 0
               // and neither table changes. With @AllowNonProgrammed = 0 the key must also have
               // ProgrammingInfo_Mode 2 and non-zero CLIQIdentity values; with 1 only the active,
               // unassigned, undeleted and key-type checks apply. Success commits and returns 1.
               string commandText = System.String.Concat(

                   "ALTER PROCEDURE [users].[IssueKeyToUser]\r\n" +
                   "@IDKey int = 0,\r\n" +
                   "@IDInstallation int = 0,\r\n" +
                   "@IDUser int = 0,\r\n" +
                   "@AllowNonProgrammed Bit = 0\r\n" +
                   "AS\r\n" +
                   "BEGIN\r\n" +  
                   "       SET NOCOUNT OFF;     \r\n\r\n" +
                   "       BEGIN TRANSACTION;\r\n" +
                   "    UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion + 1 \r\n" +  
                   "              WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0)   \r\n" +  
                   "              \r\n" + 
                   "       IF  (@@ROWCOUNT <> 1)\r\n" +
                   "       BEGIN\r\n" +
                   "              ROLLBACK TRANSACTION;\r\n" +
                   "              SELECT 0;\r\n" +
                   "              RETURN;\r\n" +
                   "       END\r\n\r\n    " +
                   "IF (@AllowNonProgrammed = 0)\r\n    " +
                   "BEGIN\r\n  \r\n" +
                   "           UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1            \r\n" +
                   "            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 10)) \r\n" +
                   "                AND (ProgrammingInfo_Mode = 2) AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0);\r\n" +
                   "              \r\n" +
                   "              IF   (@@ROWCOUNT <> 1)\r\n" +
                   "                     BEGIN\r\n" +
                   "                           ROLLBACK TRANSACTION;\r\n" +
                   "                           SELECT 0\r\n" +
                   "                           RETURN;\r\n" +
                   "                     END\r\n" +
                   "       END\r\n" +
                   "       \r\n" +
                   "       IF (@AllowNonProgrammed = 1)\r\n    " +
                   "BEGIN\r\n" +
                   "           UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1            \r\n" +
                   "            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 10));\r\n\r\n" +
                   "              IF   (@@ROWCOUNT <> 1)\r\n" +
                   "                     BEGIN\r\n" +
                   "                           ROLLBACK TRANSACTION;\r\n" +
                   "                           SELECT 0\r\n" +
                   "                           RETURN;\r\n" +
                   "                     END\r\n" +
                   "    END\r\n" +
                   "       \r\n" +
                   "       COMMIT TRANSACTION;\r\n" +
                   "       SELECT 1;\r\n" +
                   "END;");

               var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, commandText);
               // Wait blocks the calling thread; a failure inside the task surfaces here as an
               // exception, which the catch below turns into false.
               task.Wait();
               return task.Result;
           }
           catch
           {
               // Every exception, including a failed ALTER or a bad connection object, is reported
               // only as false, with no detail passed on.
               return false;
           }
       }

   }
}
