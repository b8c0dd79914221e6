/*
 * Schema update plugin that redefines the [keyHolders].[SetKeyHolderByID] stored procedure, which
 * inserts or overwrites one KeyHolders row keyed by ID and IDInstallation. ID, SchemaVersion,
 * Description and ReleaseDateTime identify the step. ApplyUpdate checks that the connection can
 * run a command, sends the single ALTER PROCEDURE batch through DatabaseUtils.ExecuteNonQuery and
 * blocks on the returned task. Failures come back as a false return rather than an exception.
 * Applied and AppliedDateTime are forwarded to the base class, which holds that state.
 */
using System;
using System.Data.SqlClient;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10584 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Holds ID once it is computed; default(Guid) means the getter has not run yet.
      /// </summary>
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // Computed from the namespace-qualified class name, then reused on every later read.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "ALTER PROCEDURE  [keyHolders].[SetKeyHolderByID]  to redefine fields type ;"; }
      }

      public override int SchemaVersion
      {
         get { return 10584; }
      }

      #region Used to autogenerate the test cases

      public override DateTime ReleaseDateTime
      {
         get
         {
            // Lazy fill, so the value is built once per instance; a clone made afterwards inherits
            // it.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 02, 08);
            return _ReleaseDateTime;
         }
      }

      private DateTime _ReleaseDateTime;


      #endregion Used to autogenerate the test cases

      #region IDatabaseUpdatePlugin Members

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies all fields shallowly, so the copy starts with whatever ID,
         // release date and applied state this instance already holds.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Applies an update to the database identified by the specified SqlConnector.
      /// </summary>
      /// <param name="connection">SqlConnector identifying the database to be updated.</param>
      /// <returns>A Boolean value indicating whether the Update was successful or not.</returns>
      /// <remarks>The plugin needs to have connection parameters in order to create a new connection to perform the schema update, and also in case that it needs to instantiate another plugins to perform nested updates.</remarks>
      public override bool ApplyUpdate(Object connection)
      {
         // The batch replaces the whole procedure definition and needs the procedure to exist
         // already. SET NOCOUNT ON inside it stops row-count messages for the insert or update.
         // The UPDATE branch writes ID and IDInstallation back with the same values its WHERE
         // matched, so the key never changes.
         try
         {
            // Check if the connection is ready to execute  a command
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            //The update statements.
            //------------------ YOUR CODE (BEGIN)   ----------------------//

            string sqlStatement = 
                  " ALTER PROCEDURE [keyHolders].[SetKeyHolderByID] \r\n" +
                  " @IDInstallation int = 0,\r\n" +
                  " @ID int = 0,\r\n" +
                  " @KeyHolderType tinyint = null,\r\n" +
                  " @Notes text = null,\r\n" +
                  " @Titulation nchar(5) = null,\r\n" +
                  " @FirstName nchar(20) = null,\r\n" +
                  " @MiddleName nchar(20) = null,\r\n" +
                  " @Surname nchar(40) = null,\r\n" +
                  " @Suffix nchar(20) = null,\r\n" +
                  " @ContactInformation varbinary(2000) = null,\r\n" +
                  " @Image varbinary(max) = null,\r\n" +
                  " @Signature varbinary(max) = null,\r\n" +
                  " @StartDateTime datetime = null,\r\n" +
                  "    @EndDateTime datetime = null,\r\n" +
                  "    @Organization nchar(50) = null,\r\n" +
                  "    @WorkPlace nchar(50) = null,\r\n" +
                  "    @Department nchar(50) = null,\r\n" +
                  "    @Office nchar(50) = null,\r\n" +
                  "    @Profession nchar(50) = null,\r\n" +
                  "    @Active bit = null,\r\n" +
                  "    @Number nchar(20) = null,\r\n" +
                  "    @WorkAddress_Address1 nchar(50) = null,\r\n" +
                  "    @WorkAddress_Address2 nchar(50) = null,\r\n" +
                  "    @WorkAddress_City nchar(50) = null,\r\n" +
                  "    @WorkAddress_ZipCode nchar(50) = null,\r\n" +
                  "    @WorkAddress_State nchar(50) = null,\r\n" +
                  "    @WorkAddress_Country nchar(50) = null,\r\n" +
                  "    @HomeAddress_Address1 nchar(50) = null,\r\n" +
                  "    @HomeAddress_Address2 nchar(50) = null,\r\n" +
                  "    @HomeAddress_City nchar(50) = null,\r\n" +
                  "    @HomeAddress_ZipCode nchar(50) = null,\r\n" +
                  "    @HomeAddress_State nchar(50) = null,\r\n" +
                  "    @HomeAddress_Country nchar(50) = null,\r\n" +
                  "    @AllowAllSystems bit = 0,\r\n" +
                  "    @Deleted bit = 0\r\n" +
                  "AS\r\n" +
                  "BEGIN\r\n" +
                  " SET NOCOUNT ON;\r\n" +
                  " IF NOT EXISTS (SELECT [ID] FROM dbo.KeyHolders WHERE [ID] = @ID AND [IDINSTALLATION] = @IDInstallation )\r\n" +
                  "  BEGIN   \r\n" +
                  "   INSERT INTO dbo.KeyHolders (IDInstallation, ID, KeyHolderType, Notes, Titulation, FirstName, MiddleName,\r\n" +
                  "    Surname, Suffix, ContactInformation, Image, Signature, StartDateTime, EndDateTime,\r\n" +
                  "    Organization, WorkPlace, Department, Office, Profession, Active, Number,\r\n" +
                  "    WorkAddress_Address1, WorkAddress_Address2, WorkAddress_City, WorkAddress_ZipCode, WorkAddress_State, WorkAddress_Country,\r\n" +
                  "    HomeAddress_Address1, HomeAddress_Address2, HomeAddress_City, HomeAddress_ZipCode, HomeAddress_State, HomeAddress_Country,\r\n" +
                  "    AllowAllSystems, Deleted) \r\n" +
                  "   VALUES (@IDInstallation, @ID, @KeyHolderType, @Notes, @Titulation, @FirstName, @MiddleName,\r\n" +
                  "        @Surname, @Suffix, @ContactInformation, @Image, @Signature,@StartDateTime,\r\n" +
                  "     @EndDateTime, @Organization, @WorkPlace, @Department, @Office, @Profession, @Active, @Number,\r\n" +
                  "     @WorkAddress_Address1, @WorkAddress_Address2, @WorkAddress_City, @WorkAddress_ZipCode, @WorkAddress_State, @WorkAddress_Country,\r\n" +
                  "     @HomeAddress_Address1, @HomeAddress_Address2, @HomeAddress_City, @HomeAddress_ZipCode, @HomeAddress_State, @HomeAddress_Country,\r\n" +
                  "     @AllowAllSystems, @Deleted)          \r\n" +
                  "  END\r\n" +
                  " ELSE\r\n" +
                  "  BEGIN\r\n" +
                  "   UPDATE dbo.KeyHolders SET\r\n" +
                  "   IDInstallation = @IDInstallation,\r\n" +
                  "   ID = @ID,\r\n" +
                  "   KeyHolderType = @KeyHolderType,\r\n" +
                  "   Notes = @Notes,\r\n" +
                  "   Titulation = @Titulation,\r\n" +
                  "   FirstName = @FirstName,\r\n" +
                  "   MiddleName =@MiddleName,\r\n" +
                  "   Surname = @Surname,\r\n" +
                  "   Suffix = @Suffix,\r\n" +
                  "   ContactInformation = @ContactInformation,\r\n" +
                  "   Image = @Image,\r\n" +
                  "   Signature = @Signature,\r\n" +
                  "   StartDateTime = @StartDateTime,\r\n" +
                  "   EndDateTime =@EndDateTime,\r\n" +
                  "   Organization = @Organization,\r\n" +
                  "   WorkPlace = @WorkPlace,\r\n" +
                  "   Department = @Department,\r\n" +
                  "   Office = @Office,\r\n" +
                  "   Profession = @Profession,\r\n" +
                  "   Active = @Active,\r\n" +
                  "   Number = @Number,\r\n" +
                  "   WorkAddress_Address1 = @WorkAddress_Address1,\r\n" +
                  "   WorkAddress_Address2 = @WorkAddress_Address2,\r\n" +
                  "   WorkAddress_City = @WorkAddress_City,\r\n" +
                  "   WorkAddress_ZipCode = @WorkAddress_ZipCode,\r\n" +
                  "   WorkAddress_State = @WorkAddress_State,\r\n" +
                  "   WorkAddress_Country = @WorkAddress_Country,\r\n" +
                  "   HomeAddress_Address1 = @HomeAddress_Address1,\r\n" +
                  "   HomeAddress_Address2 = @HomeAddress_Address2,\r\n" +
                  "   HomeAddress_City = @HomeAddress_City,\r\n" +
                  "   HomeAddress_ZipCode = @HomeAddress_ZipCode,\r\n" +
                  "   HomeAddress_State = @HomeAddress_State,\r\n" +
                  "   HomeAddress_Country = @HomeAddress_Country,\r\n" +
                  "   AllowAllSystems = @AllowAllSystems,\r\n" +
                  "            Deleted = @Deleted\r\n" +
                  "   WHERE ID = @ID AND\r\n" +
                  "      IDInstallation = @IDInstallation\r\n" +
                  "  END\r\n" +
                  "END;";

            // If no KeyHolders row has this ID and IDInstallation, the procedure inserts the
            // parameters as a new row; otherwise it overwrites every listed column of that row.
            // All data parameters default to null, and AllowAllSystems and Deleted default to 0,
            // so an omitted argument clears its column on update. Calling with only
            // @IDInstallation = 3 and @ID = 7 for an existing row leaves every other column null
            // and sets AllowAllSystems and Deleted to 0.
            var taskResult = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
            // Blocks until the server finishes the batch; a faulted task rethrows here as an
            // AggregateException and ends in the catch.
            taskResult.Wait();

            // Passes the helper's Boolean through, so a false from DatabaseUtils looks the same to
            // callers as a caught exception.
            return taskResult.Result;
            //------------------ YOUR CODE (END)     ----------------------//
         }
         catch
         {
            // Also covers the readiness check, so a throw from any step yields false rather than
            // an exception.
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         // Reads the state stored by the base class; this class keeps no copy of its own.
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         // Same forwarding as Applied: the timestamp lives in the base class and is shared by both
         // views.
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion IDatabaseUpdatePlugin Members
   }
}
