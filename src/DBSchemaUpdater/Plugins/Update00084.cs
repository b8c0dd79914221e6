/*
 * Creates [electronicKeys].[SelectAllElectronicKeysByIDSystem], which returns every ElectronicKeys
 * row of one system within one installation. The result includes rows whose Deleted flag is set,
 * since nothing filters on it. The index from Update00080 covers its two filter columns.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00084 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the stored Procedure [electronicKeys].[]";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 84;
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
        // Both parameters default to 0, so a call that omits them filters on installation 0 and
        // system 0 rather than returning all rows. SELECT * yields the table's columns in
        // declaration order, so a column added to the table later also appears in this result set.
        string sqlCommand = "CREATE PROCEDURE [electronickeys].[SelectAllElectronicKeysByIDSystem]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0   \r\nAS" +
          "\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\nEND;";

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
