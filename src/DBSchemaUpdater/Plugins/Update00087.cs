/*
 * Registers schema step 87, which redefines the stored procedure that updates one mechanical
 * position so that it also writes HasKeyGroups. ApplyUpdate checks the connection, sends the ALTER
 * PROCEDURE text in one synchronous call and returns its result, with exceptions mapped to false.
 * ALTER replaces the full definition and needs the procedure and the HasKeyGroups and counter
 * columns to exist already. ID and ReleaseDateTime are computed lazily and cached.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00087 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// Cached in _Guid; it is recomputed only while the stored value equals Guid.Empty.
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
            return "Add Fields HasKeyGroups to the [mechanicalPositions].[UpdateMechanicalPositionByID] stored Procedure";
         }
      }

      public override int SchemaVersion
      {
         get { return 87; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 25);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Returns false at once when the connection is not ready; otherwise returns whatever
      /// ExecuteNonQuery reports.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Only @Deleted and @Pickmarked have defaults (0). The other twelve parameters must be
            // supplied on every call, or SQL Server raises an error. Leaving out @Pickmarked for a
            // row where it is 1 resets that row to 0. The UPDATE matches installation, system and
            // ID together, so a row with the same ID under another system is not touched.
            // HasKeyGroups and both public-ID counters are overwritten on every call.
            string executeCommand = string.Format("ALTER PROCEDURE [mechanicalPositions].[UpdateMechanicalPositionByID]" + System.Environment.NewLine +
               "   @IDInstallation int," + System.Environment.NewLine +
               "   @IDSystem int," + System.Environment.NewLine +
               "   @ID int," + System.Environment.NewLine +
               "   @Name char(50), " + System.Environment.NewLine +
               "   @Marking char(25)," + System.Environment.NewLine +
               "   @AlternativeMarking char(25)," + System.Environment.NewLine +
               "   @HasMechanicalKeys bit," + System.Environment.NewLine +
               "    @HasKeyGroups bit," + System.Environment.NewLine +
               "   @Notes Text," + System.Environment.NewLine +
               "   @CreationPlace tinyint," + System.Environment.NewLine +
               "    @Deleted bit = 0," + System.Environment.NewLine +
               "    @Pickmarked bit = 0," + System.Environment.NewLine +
               "    @Counters_NextMechanicalKeyPublicID int," + System.Environment.NewLine +
               "    @Counters_NextKeyGroupPublicID int" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN" + System.Environment.NewLine +
               "   SET NOCOUNT ON;" + System.Environment.NewLine +
               "   UPDATE dbo.MechanicalPositions SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, HasMechanicalKeys = @HasMechanicalKeys, HasKeyGroups = @HasKeyGroups," + System.Environment.NewLine +
               "    Notes = @Notes, CreationPlace = @CreationPlace, Deleted = @Deleted, Pickmarked = @Pickmarked," + System.Environment.NewLine +
               "    Counters_NextMechanicalKeyPublicID = @Counters_NextMechanicalKeyPublicID,  Counters_NextKeyGroupPublicID = @Counters_NextKeyGroupPublicID" + System.Environment.NewLine +
               "    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)" + System.Environment.NewLine +
               "END;");

            // No substitution happens in the string.Format above, so this is the literal SQL.
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Blocks the caller; a fault surfaces here as an exception and ends in the catch.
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
      /// Forwards to the base class's flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      /// <summary>
      /// Forwards to the base class's timestamp.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion
   }
}
