/*
 * Rewrites the stored procedure [cylinders].[UpdateCylinderByID], which overwrites the descriptive
 * and status columns of one dbo.Cylinders row matched by installation, system and cylinder ID. The
 * plugin carries schema version 102 and shares its lazily cached ID, its release date and its
 * Applied state handling with the other update plugins. ApplyUpdate checks the connection, sends a
 * single ALTER statement, blocks until the statement completes and turns any failure into false.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00102 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Generated once per instance from the DNS namespace and the full type name, then cached;
      /// default(Guid) marks the unset state.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid;} }

      public override string Description { get { return "Update of the storedProcedure [cylinders].[UpdateCylinderByID]"; } }

      public override int SchemaVersion { get { return 102; } }
      
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Assigned on first access and cached in _ReleaseDateTime.
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime))
                                                          _ReleaseDateTime = new DateTime(2014, 07, 25);
                                                       return _ReleaseDateTime;} }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy: the copy starts with the same cached values and base-class fields as this
         // instance.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Passes through to the base class's Applied, so both views of the object share one flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Stops with false when the helper reports that the connection cannot run a command
            // yet.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;
            
            // Every parameter after @ID has a default, so callers may omit it. Text values default
            // to null, flags and codes to 0, and Lockings to 16. An omitted parameter still
            // changes its column, because the UPDATE assigns every listed column. For example, a
            // call that leaves out @Color sets Color to null. The WHERE uses all three keys, so a
            // call updates only the cylinder with that installation, system and ID. ALTER fails if
            // the procedure does not exist yet.
            string statetement = string.Format(
                                 "ALTER PROCEDURE [cylinders].[UpdateCylinderByID]\r\n" +
                                 "   @IDInstallation int,\r\n" +
                                 "   @IDSystem int,\r\n" +
                                 "   @ID int,\r\n" +
                                 "   @Name varchar(100) = null, \r\n" +
                                 "   @SecondName varchar(50) = null, \r\n" +
                                 "   @Marking char(25) = null,\r\n" +
                                 "   @AlternativeMarking char(25) = null,\r\n" +
                                 "   @Color varchar(30) = null,\r\n" +
                                 "   @Locktype varchar(30) = null,\r\n" +
                                 "   @Notes Text = null,\r\n" +
                                 "   @CreationPlace tinyint = 0,\r\n" +
                                 "   @InstalledStatus tinyint = 0,\r\n" +
                                 "   @Location varchar(50) = null,\r\n" +
                                 "   @Broken bit = 0,\r\n" +
                                 "   @SideTypeA tinyint = 0,\r\n" +
                                 "   @SideTypeB tinyint = 0,\r\n" +
                                 "   @LengthA varchar(20) = null,\r\n" +
                                 "   @LengthB varchar(20) = null,\r\n" +
                                 "    @Deleted bit = 0,\r\n" +
                                 "    @Pickmarked bit = 0,\r\n" +
                                 "    @Lockings tinyint = 16\r\n" +
                                 "AS\r\n" +
                                 "BEGIN\r\n" +
                                 "   SET NOCOUNT ON;\r\n" +
                                 "   UPDATE dbo.Cylinders SET \r\n" +
                                 "      Name = @Name, \r\n" +
                                 "      SecondName = @SecondName,\r\n" +
                                 "      Marking = @Marking, \r\n" +
                                 "      AlternativeMarking = @AlternativeMarking, \r\n" +
                                 "      Color = @Color, \r\n" +
                                 "      Locktype = @Locktype,\r\n" +
                                 "      Notes = @Notes, \r\n" +
                                 "      CreationPlace = @CreationPlace,\r\n" +
                                 "      InstalledStatus = @InstalledStatus,\r\n" +
                                 "      Location = @Location,\r\n" +
                                 "      Broken = @Broken,\r\n" +
                                 "      SideTypeA = @SideTypeA,\r\n" +
                                 "      SideTypeB = @SideTypeB,\r\n" +
                                 "      LengthA = @LengthA,\r\n" +
                                 "      LengthB = @LengthB,\r\n" +
                                 "        Deleted = @Deleted,\r\n" +
                                 "        Pickmarked = @Pickmarked,\r\n" +
                                 "        Lockings = @Lockings\r\n" +
                                 "       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\n" +
                                 "END;");

            // ExecuteNonQuery returns a Task<bool>, and the value the task produces becomes this
            // method's result.
            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Blocking here keeps ApplyUpdate synchronous. An exception from the faulted task
            // surfaces here and is caught below.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
