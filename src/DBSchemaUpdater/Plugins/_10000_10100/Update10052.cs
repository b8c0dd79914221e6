/*
 * Drops [customization].[GetUserSetupOptions], the counterpart of the [setupOptions] procedure
 * created by update 10051, and reports success as a bool. The connection check, synchronous wait
 * and catch-all that returns false match the other updates in this series.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10052 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "drop the [customization].[GetUserSetupOptions] stored procedure"; }
    }

    public override int SchemaVersion
    {
      get { return 10052; }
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

        // The drop names only the customization schema and has no IF EXISTS, so it errors if that
        // procedure is already gone.
        var dbScript = "DROP PROCEDURE [customization].[GetUserSetupOptions];";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        executeNonQueryTask.Wait();

        // Result is read after Wait, so the task has already completed and this does not block
        // again.
        return executeNonQueryTask.Result;
      }
      catch
      {
        return false;
      }
    }
  }
}
