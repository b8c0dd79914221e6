/*
 * Replaces the body of the existing [mechanicalPositions].[CreateMechanicalPosition] procedure so
 * it also writes the HasKeyGroups column of dbo.MechanicalPositions. Because ALTER PROCEDURE is
 * used, the procedure must already exist. The MechanicalPositions table must already have that
 * column, or the step fails and returns false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00086 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    #region Private Fields
    private Guid _Guid;
    private DateTime _ReleaseDateTime;
    #endregion Private Fields
    #region IDatabaseUpdatePlugin Members
    public override Guid ID
    {
      get
      {
        if (_Guid == default(Guid))
        {
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
        }
        return _Guid; ;
      }
    }
    public override string Description
    {
      get
      {
        return "Add Fields HasKeyGroups to the [mechanicalPositions].[CreateMechanicalPosition] stored Procedure";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 86;
      }
    }
    public override DateTime ReleaseDateTime
    {
      get
      {
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 7, 25);
        }
        return _ReleaseDateTime;
      }
    }
    public IDatabaseUpdatePlugin Clone()
    {
      return (IDatabaseUpdatePlugin)MemberwiseClone();
    }
    public override bool ApplyUpdate(object connection)
    {
      try
      {
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
        {
          return false;
        }
        // @HasKeyGroups is added last with a default of 0, so callers that pass only the earlier
        // parameters keep working and store 0. The procedure fixes Deleted and Pickmarked to 0 and
        // starts both Counters_Next columns at 1. The column list and the value list both have
        // seventeen entries matched by position; for example, the eighth column, HasKeyGroups,
        // receives @HasKeyGroups.
        string sqlCommand = "ALTER PROCEDURE [mechanicalPositions].[CreateMechanicalPosition]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n" +
          "   @Name char(50), \r\n   @Marking char(25),\r\n   @AlternativeMarking char(25),\r\n   @HasMechanicalKeys bit,\r\n   " +
          "@Notes Text,\r\n   @CreationPlace tinyint,\r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int,\r\n" +
          "    @HasKeyGroups bit = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   INSERT INTO dbo.MechanicalPositions (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, HasMechanicalKeys, HasKeyGroups, Notes, CreationPlace, Deleted, \r\n" +
          "        Pickmarked, PublicID1, PublicID2, PublicID3, Counters_NextMechanicalKeyPublicID, Counters_NextKeyGroupPublicID)\r\n   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @HasMechanicalKeys, @HasKeyGroups, @Notes, @CreationPlace, 0, 0, \r\n" +
          "            @PublicID1, @PublicID2, @PublicID3, 1, 1);\r\nEND;";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

        // Blocks until the ALTER completes; both a false result and a thrown exception end as
        // false for the caller.
        t.Wait();
        return t.Result;
      }
      catch (Exception e)
      {
        return false;
      }
    }
    #endregion IDatabaseUpdatePlugin Members
  }
}
