/*
 * Creates the stored procedure [electronicKeys].[CreateElectronicKey], which inserts one full
 * ElectronicKeys row from its parameters. It depends on the schema from Update00076 and the table
 * from Update00077. The unique index from Update00078 makes a second insert of the same
 * (IDInstallation, IDSystem, ID) fail. The step runs as a single synchronous command, and any
 * failure becomes false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00081 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the stored Procedure [electronicKeys].[[SelectAllElectronicKeysByIDSystem]]";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 81;
      }
    }
    public override DateTime ReleaseDateTime
    {
      get
      {
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 7, 24);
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
        // CREATE PROCEDURE must be the only statement in its batch, so each procedure comes in its
        // own update step. The seventeen column names and the seventeen values are matched by
        // position, not by name, so adding a column means editing both lists at the same place.
        // Columns declared NOT NULL in the table, such as Deleted or PublicID1, reject a NULL
        // argument, while Name, Marking, AlternativeMarking and Notes accept one.
        string sqlCommand = "CREATE PROCEDURE [electronicKeys].[CreateElectronicKey]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n    @IDMechanicalPosition int,\r\n    @IDKeyGroup int,\r\n" +
          "   @ID int,\r\n   @Name varchar(100), \r\n    @Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @ElectronicKeyType tinyint,    \r\n" +
          "    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,    \r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int\r\nAS     \r\nBEGIN\r\n" +
          "    SET NOCOUNT ON;\r\n    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, \r\n" +
          "        Pickmarked, CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3)\r\n   VALUES" +
          "                              (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, \r\n" +
          "        @Deleted, @Pickmarked, @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3)\r\nEND;";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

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
