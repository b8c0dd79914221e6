/*
 * Adds three non-null int columns, HandOutUser, UpdateHandInUser and HandInUser, each defaulting
 * to 0, in a single ALTER TABLE. The target is the table that GetDBTableName resolves for
 * HandOutInItems. ApplyUpdate returns the command's bool result, or false when the connection is
 * not ready or anything throws.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      get { return "Add Field HandOutUser, UpdateHandInUser and HandInUser to the [HandOutInItems] Table"; }
    }

    public override int SchemaVersion
    {
      get { return 10002; }
    }

    public override DateTime ReleaseDateTime
    {
      get
      {
        if (this._ReleaseDateTime == default(DateTime))
        {
          this._ReleaseDateTime = new DateTime(2015, 5, 4);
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

        // One statement adds all three columns, so they are added together or not at all. Existing
        // rows receive 0 in each, and a rerun fails once any of the columns exists.
        string dbScript = string.Format("ALTER TABLE {0} ADD HandOutUser int NOT NULL DEFAULT 0, \r\n        UpdateHandInUser int NOT NULL DEFAULT 0, HandInUser int NOT NULL DEFAULT 0;",
          DatabaseUtils.GetDBTableName("HandOutInItems"));

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        // The result is read only after Wait, so ApplyUpdate never returns before the command
        // finishes.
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
