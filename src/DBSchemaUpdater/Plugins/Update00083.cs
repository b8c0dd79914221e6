/*
 * Creates [electronicKeys].[DeleteElectronicKeyByID], which physically removes the ElectronicKeys
 * row with the given installation, system and ID. This is separate from the Deleted flag set
 * through UpdateElectronicKeyByID: afterwards the row is gone rather than marked.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00083 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the stored Procedure [electronicKeys].[DeleteElectronicKeyByID]";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 83;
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
        // With the unique index from Update00078, at most one row matches. A triple that matches
        // nothing deletes zero rows, and the call still succeeds. SET NOCOUNT ON stops the
        // row-count message from being sent back to the caller.
        string sqlCommand = "CREATE PROCEDURE [electronicKeys].[DeleteElectronicKeyByID]\r\n   @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;" +
           "\r\n   DELETE FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

        // Blocks until the CREATE PROCEDURE completes, so its outcome is known when the method
        // returns.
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
