/*
 * Creates [electronicKeys].[UpdateElectronicKeyByID], which rewrites the descriptive columns of
 * one ElectronicKeys row found by installation, system and ID. IDMechanicalPosition, IDKeyGroup
 * and the three PublicID columns are left untouched, so a key cannot be moved or renumbered
 * through this procedure. It needs the schema and table created by the earlier steps.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00082 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the stored Procedure [electronicKeys].[[UpdateElectronicKey]";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 82;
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
        // The body has no BEGIN/END, so it runs to the end of the batch, which is the end of this
        // string; anything appended after the UPDATE would become part of the procedure. A call
        // whose triple matches no row updates nothing and raises no error, and the unique index
        // from Update00078 ensures at most one row matches. Setting Deleted to 1 here marks a key
        // deleted while keeping its row, unlike DeleteElectronicKeyByID.
        string sqlCommand = "CREATE PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n    " +
          "@Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @ElectronicKeyType tinyint,    \r\n    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    " +
          "@CLIQIdentity_ID int   \r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.ElectronicKeys SET \r\n        Name = @Name, \r\n        Marking = @Marking,\r\n        AlternativeMarking = @AlternativeMarking,\r\n " +
          "       Notes = @Notes, \r\n        ElectronicKeyType = @ElectronicKeyType,         \r\n        Deleted = @Deleted, \r\n        Pickmarked = @Pickmarked,        \r\n        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n  " +
          "      CLIQIdentity_ID = @CLIQIdentity_ID        \r\nWHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";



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
