/*
 * Registers schema step 18, which redefines the stored procedure that updates one system row so
 * that it also writes CaseNo and PrivateNotes. ApplyUpdate checks the connection, sends the whole
 * ALTER PROCEDURE text as one synchronous command and returns its outcome, with exceptions mapped
 * to false. The body assigns the columns that Update00017 adds, so SQL Server rejects this
 * definition if step 17 has not run. ID and ReleaseDateTime are lazily cached.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00018 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// A name-derived value that is cached after its first computation, so repeated reads return
      /// the same Guid.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add [CaseNo] and [PrivateNotes] to the [Systems].[UpdateSystemByID] stored procedure";
         }
      }

      public override int SchemaVersion
      {
         get { return 18; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 16);
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone copies the cached fields too, so a clone does not recompute ID.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Returns false without touching the database when the connection is not ready.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // ALTER replaces the whole definition, and it fails if the procedure does not exist
            // yet. Every parameter defaults to NULL except @Project, which defaults to '', and the
            // UPDATE assigns all of them. A caller that leaves one out therefore clears that
            // column: passing only @IdInstallation 3 and @ID 7 sets row 7's Project to '' and its
            // image, addresses, CaseNo and both notes to NULL. The row is matched on installation
            // and ID together, and the table is written as dbo.Systems by its literal name.
            string executeCommand = string.Format("ALTER PROCEDURE [systems].[UpdateSystemByID] " + System.Environment.NewLine +
               "   @IdInstallation int = 0," + System.Environment.NewLine +
               "   @ID int = 0," + System.Environment.NewLine +
               "   @Project char(100) = ''," + System.Environment.NewLine +
               "   @Image varbinary(max) = null," + System.Environment.NewLine +
               "   @Address1 char(50) = null," + System.Environment.NewLine +
               "   @Address2 char(50) = null," + System.Environment.NewLine +
               "   @City char(50) = null," + System.Environment.NewLine +
               "   @ZipCode char(50) = null," + System.Environment.NewLine +
               "   @State char(50) = null," + System.Environment.NewLine +
               "   @Country char(50) = null," + System.Environment.NewLine +
               "    @CaseNo char(50) = null," + System.Environment.NewLine +
               "   @Notes Text = null," + System.Environment.NewLine +
               "    @PrivateNotes Text = null" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN" + System.Environment.NewLine +
               "   SET NOCOUNT ON;" + System.Environment.NewLine +
               "   UPDATE dbo.Systems SET " + System.Environment.NewLine +
               "      Project = @Project, " + System.Environment.NewLine +
               "      Image = @Image," + System.Environment.NewLine +
               "      Address1 = @Address1," + System.Environment.NewLine +
               "      Address2 = @Address2," + System.Environment.NewLine +
               "      City = @City," + System.Environment.NewLine +
               "      ZipCode = @ZipCode," + System.Environment.NewLine +
               "      State = @State," + System.Environment.NewLine +
               "      Country = @Country," + System.Environment.NewLine +
               "      CaseNo = @CaseNo," + System.Environment.NewLine +
               "        Notes = @Notes," + System.Environment.NewLine +
               "        PrivateNotes = @PrivateNotes" + System.Environment.NewLine +
               "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)" + System.Environment.NewLine +
               "END;");

            // Sends the text as-is; string.Format received no arguments, so the SQL is unchanged
            // from the literal.
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            task.Wait();

            // The value ExecuteNonQuery produced, read only after Wait has returned.
            return task.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members
      /// <summary>
      /// Forwards to the base class's Applied.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      /// <summary>
      /// Forwards to the base class's AppliedDateTime; this class never sets it itself.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion
   }
}
