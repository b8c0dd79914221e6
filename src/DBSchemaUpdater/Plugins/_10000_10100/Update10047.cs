/*
 * Drops the table that GetDBTableName resolves for CompatibilityVersions, removing its data and
 * its definition. The connection check, synchronous wait and catch-all that returns false follow
 * the same shape as the other updates in this series.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10047 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        if (this._Guid == default(Guid))
        {
          // Computed on first read, then cached.
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "Dropping of the CompatibilityVersions table"; }
    }

    public override int SchemaVersion
    {
      get { return 10047; }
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

        // Versions 10045 and 10046 drop procedures in the compatibilityVersions schema earlier in
        // the sequence. This table drop has no IF EXISTS, so it fails when the table is already
        // gone.
        var dbScript = string.Format("DROP TABLE {0}", DatabaseUtils.GetDBTableName("CompatibilityVersions"));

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
