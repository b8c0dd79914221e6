/*
 * Creates the SQL Server schema electronicProductsBinaryData, owned by dbo, as database update
 * step 230. The identity and release-date properties are computed once and then cached.
 * ApplyUpdate checks the connection, runs one statement synchronously and reports success as a
 * boolean.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00230 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    #region Members
    private Guid _Guid;
    private DateTime _ReleaseDateTime;
    #endregion
    #region Properties

    public override Guid ID
    {
      get {
        // The ID is derived from the full type name and cached. Guid.Empty counts as not yet
        // computed, so later reads reuse the stored value.
        if (_Guid == default(Guid))
        {
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        }
        return _Guid;
      }
    }

    public override String Description
    {
      get { return "Create schema [electronicProductsBinaryData]"; }
    }

    public override Int32 SchemaVersion
    {
      get { return 230; }
    }

    public override DateTime ReleaseDateTime
    {
      get {
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 8, 12);
        }
        return _ReleaseDateTime;
      }
    }

    #endregion

    public IDatabaseUpdatePlugin Clone()
    {
      // MemberwiseClone makes a shallow copy, so the clone carries over any ID and release date
      // already cached in this instance.
      return (IDatabaseUpdatePlugin)this.MemberwiseClone();
    }

    #region Methods
    Boolean IDatabaseUpdatePlugin.Applied
    {
      get {
        return base.Applied;
      }
      set {
        base.Applied = value;
      }
    }
    DateTime IDatabaseUpdatePlugin.AppliedDateTime
    {
      get {
        return base.AppliedDateTime;
      }
      set {
        base.AppliedDateTime = value;
      }
    }

    public override Boolean ApplyUpdate(Object connection)
    {
      try
      {
        //Is Connection ok to run command
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
        {
          return false;
        }

        String query = "CREATE SCHEMA [electronicProductsBinaryData] AUTHORIZATION [dbo];";
        Task<bool> i = DatabaseUtils.ExecuteNonQuery(connection, query);
        // Wait blocks until the command finishes. If the task faults, Wait throws, and the catch
        // below turns that into false.
        i.Wait();
        return i.Result;
      }
      catch
      {
        return false;
      }
    }

    #endregion
  }
}
