/*
 * Drops the stored procedure [compatibilityVersions].[UpdateVersion]. It returns true only when
 * the connection is ready, the command runs without throwing and DatabaseUtils reports success.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10046 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        if (this._Guid == default(Guid))
        {
          // The GUID from GuidUtils.Create over the type name is stored, so later reads skip the
          // call.
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "drop the [compatibilityVersions].[UpdateVersion]"; }
    }

    public override int SchemaVersion
    {
      get { return 10046; }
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

        // There is no IF EXISTS guard, so on a database where the procedure was already dropped
        // the server raises an error and the command fails.
        var dbScript = "DROP PROCEDURE [compatibilityVersions].[UpdateVersion];";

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
