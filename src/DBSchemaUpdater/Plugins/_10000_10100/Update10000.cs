/*
 * Adds a non-null bit column Active, defaulting to 1, to the table that GetDBTableName resolves
 * for Installations, and reports success as a bool. ID and ReleaseDateTime are computed on first
 * read and cached in the two fields, and Clone copies those fields along with the rest of the
 * object.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10000 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        // default(Guid) marks the ID as not yet computed. The value comes from GuidUtils.Create
        // over the type's full name and is cached here.
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "Add Field Active to the Installations Table"; }
    }

    public override int SchemaVersion
    {
      get { return 10000; }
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

        // Because the column is NOT NULL with DEFAULT 1, rows already in the table get Active = 1.
        // A rerun fails because the column then exists.
        string dbScript = string.Format("ALTER TABLE {0} ADD Active bit NOT NULL DEFAULT 1;",
          DatabaseUtils.GetDBTableName("Installations"));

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
