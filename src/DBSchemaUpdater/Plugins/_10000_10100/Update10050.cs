/*
 * Drops [customization].[GetInstallationSetupOptions], the procedure of the same name in the
 * customization schema, and leaves the [setupOptions] version from update 10049 in place.
 * ApplyUpdate returns true only when the connection is ready, nothing throws and DatabaseUtils
 * reports success.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10050 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        if (this._Guid == default(Guid))
        {
          // Cached, so GuidUtils.Create runs at most once per instance as long as it returns a
          // non-zero GUID.
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "drop the [customization].[GetInstallationSetupOptions] stored procedure"; }
    }

    public override int SchemaVersion
    {
      get { return 10050; }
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

        // The schema-qualified name limits the drop to [customization]. Without IF EXISTS it
        // errors when that procedure no longer exists.
        var dbScript = "DROP PROCEDURE [customization].[GetInstallationSetupOptions];";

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
