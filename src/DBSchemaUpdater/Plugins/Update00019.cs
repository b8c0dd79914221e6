/*
 * Registers schema step 19, which redefines the stored procedure that inserts a system row so that
 * the insert also fills CaseNo and PrivateNotes. ApplyUpdate checks the connection, sends the
 * ALTER PROCEDURE text as one command, waits for it and returns its result, with exceptions mapped
 * to false. Like step 18, it depends on the columns that Update00017 adds. ID and ReleaseDateTime
 * are computed once and cached.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00019 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// Cached after the first read; the input is the type's full name, so each plugin class gets
      /// its own value.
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
         get { return 19; }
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
      /// The copy includes the cached ID, release date and base-class state.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Returns false without contacting the server when the connection is not ready. SQL Server
      /// rejects ALTER PROCEDURE for a procedure that does not exist yet, so CreateSystem must
      /// already be present.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The column list and the VALUES list pair up by position, 28 entries each, so a new
            // field must be added at the same place in both. The parameter order differs (@InUseBy
            // and @InUseSince come before @InUse), but VALUES follows the column order. Most
            // parameters default to NULL. The three ProgramType parameters default to 1, and
            // @InUse and @UpdatingInfoVersion default to 0, so a call that omits them stores 1, 0
            // and 0 instead of NULL.
            string executeCommand = string.Format("ALTER PROCEDURE [systems].[CreateSystem]" + System.Environment.NewLine +
               "   @IdInstallation int = 0," + System.Environment.NewLine +
               "   @ID int = 0," + System.Environment.NewLine +
               "   @SystemNo char(15) = null," + System.Environment.NewLine +
               "   @Project char(100) = null," + System.Environment.NewLine +
               "   @SystemType tinyint = null," + System.Environment.NewLine +
               "   @Image varbinary(max) = null," + System.Environment.NewLine +
               "   @Address1 char(50) = null," + System.Environment.NewLine +
               "   @Address2 char(50) = null," + System.Environment.NewLine +
               "   @City char(50) = null," + System.Environment.NewLine +
               "   @ZipCode char(50) = null," + System.Environment.NewLine +
               "   @State char(50) = null," + System.Environment.NewLine +
               "   @Country char(50) = null," + System.Environment.NewLine +
               "   @CaseNo char(50) = null," + System.Environment.NewLine +
               "    @Notes Text= null," + System.Environment.NewLine +
               "    @PrivateNotes Text= null," + System.Environment.NewLine +
               "   @CreationProgramType tinyint = 1," + System.Environment.NewLine +
               "   @CreationUsername char(15) = null," + System.Environment.NewLine +
               "   @CreationDateTime smalldatetime = null," + System.Environment.NewLine +
               "   @InUseBy int = null," + System.Environment.NewLine +
               "   @InUseSince smalldatetime = null," + System.Environment.NewLine +
               "   @InUse bit = 0," + System.Environment.NewLine +
               "   @UpdatingInfoProgramType tinyint = 1," + System.Environment.NewLine +
               "   @UpdatingInfoUsername char(50) = null, " + System.Environment.NewLine +
               "   @UpdatingInfoDateTime smalldatetime = null," + System.Environment.NewLine +
               "   @UpdatingInfoVersion int = 0," + System.Environment.NewLine +
               "   @ImportingInfoProgramType tinyint = 1," + System.Environment.NewLine +
               "   @ImportingInfoUsername char(50) = null," + System.Environment.NewLine +
               "   @ImportingInfoDateTime smalldatetime = null" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN" + System.Environment.NewLine +
               "   SET NOCOUNT ON;" + System.Environment.NewLine +
               "   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, " + System.Environment.NewLine +
               "            CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, " + System.Environment.NewLine +
               "            UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime)" + System.Environment.NewLine +
               "   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes," + System.Environment.NewLine +
               "            @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, " + System.Environment.NewLine +
               "            @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime)" + System.Environment.NewLine +
               "END;");

            // The literal goes to the server unchanged, because string.Format had no arguments to
            // substitute.
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Blocks until the server answers. A fault raises an exception here, which the catch
            // reports as false.
            task.Wait();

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
      /// Shares the base class's flag rather than keeping a separate copy.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion
   }
}
