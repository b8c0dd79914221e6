/*
 * Drops the stored procedure
 * [compatibilityVersions].[SelectAllCompatibilityVersionsByAACompanyCode] and returns whether the
 * command succeeded. It checks the connection first, waits synchronously on
 * DatabaseUtils.ExecuteNonQuery and returns false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10045 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        // The ID is cached after its first computation; a zero GUID means it is not yet set.
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "drop the [compatibilityVersions].[SelectAllCompatibilityVersionsByAACompanyCode]"; }
    }

    public override int SchemaVersion
    {
      get { return 10045; }
    }

    public override DateTime ReleaseDateTime
    {
      get
      {
        if (this._ReleaseDateTime == default(DateTime))
        {
          this._ReleaseDateTime = new DateTime(2015, 7, 13);
        }

        return this._ReleaseDateTime;
      }
    }

    public IDatabaseUpdatePlugin Clone()
    {
      return (IDatabaseUpdatePlugin)this.MemberwiseClone();
    }

    public override bool ApplyUpdate(object connection)
    {
      try
      {
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
          return false;

        // DROP PROCEDURE without IF EXISTS errors when the procedure is already gone, so rerunning
        // this against an updated database makes the command fail.
        var dbScript = "DROP PROCEDURE [compatibilityVersions].[SelectAllCompatibilityVersionsByAACompanyCode];";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        executeNonQueryTask.Wait();

        return executeNonQueryTask.Result;
      }
      catch
      {
        return false;
      }
    }
  }
}
