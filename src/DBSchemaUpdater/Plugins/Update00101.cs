/*
 * Rewrites the stored procedure [mechanicalKeys].[UpdateMechanicalKeyByID] so that it updates one
 * dbo.MechanicalKeys row, matched by installation, system and key ID, including its Deleted,
 * Pickmarked and Lockings columns. The class is a schema update plugin known by version 101. The
 * base class holds its Applied state, and ApplyUpdate runs the SQL on a caller-supplied connection
 * object. Every failure comes back as false; nothing is thrown.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00101 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Computed on first read from the DNS namespace and this class's full type name, then cached
      /// in _Guid; default(Guid) means "not yet computed".
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Update of the storedProcedure [mechanicalKeys].[UpdateMechanicalKeyByID]"; } }

      public override int SchemaVersion { get { return 101; } }
      
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Set on first read to a fixed release date, using the same default-means-unset check as ID.
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime))
                                                          _ReleaseDateTime = new DateTime(2014,07,25);
                                                       return _ReleaseDateTime;} }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone copies every field shallowly, including the cached ID, the release date
         // and the fields held by the base class.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// The explicit interface members forward to the base class, so callers using
      /// IDatabaseUpdatePlugin and callers using the base type share one Applied flag and
      /// timestamp.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection the helper does not consider ready ends the update with false before
            // any SQL is sent.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // ALTER PROCEDURE needs the procedure to exist already. The defaults let callers omit
            // the trailing parameters: Lost, Broken, IDKeyholder, Deleted and Pickmarked become 0,
            // and Lockings becomes 16. string.Format gets no arguments, and the text has no
            // braces, so it returns the text unchanged.
            string statetement = string.Format("ALTER PROCEDURE [mechanicalKeys].[UpdateMechanicalKeyByID]\r\n" +
                                               "    @IDInstallation int,\r\n" +
                                               "   @IDSystem int,\r\n" +
                                               "   @ID int,\r\n" +
                                               "   @Name char(50), \r\n" +
                                               "   @Marking char(25),\r\n" +
                                               "   @AlternativeMarking char(25),   \r\n" +
                                               "   @Notes Text,\r\n" +
                                               "   @CreationPlace tinyint,\r\n" +
                                               "   @Lost bit = 0,\r\n" +
                                               "   @Broken Bit = 0,\r\n" +
                                               "    @IDKeyholder int = 0,\r\n"+
                                               "    @Deleted bit = 0,\r\n" +
                                               "    @Pickmarked bit = 0,\r\n" +
                                               "    @Lockings tinyint = 16\r\n" +
                                               "AS     \r\n" +
                                               "    SET NOCOUNT ON;\r\n" +
                                               "    UPDATE dbo.MechanicalKeys SET Name = @Name, Marking = @Marking, AlternativeMarking = @AlternativeMarking, Notes = @Notes, CreationPlace = @CreationPlace, \r\n" +
                                               "            Lost = @Lost, Broken = @Broken, IDKeyHolder = @IDKeyHolder, \r\n" +
                                               "    Deleted = @Deleted, Pickmarked = @Pickmarked, Lockings = @Lockings\r\n" +
                                               "    WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);");

            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Wait blocks until the command finishes. A faulted task throws here and is turned
            // into false by the catch.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
