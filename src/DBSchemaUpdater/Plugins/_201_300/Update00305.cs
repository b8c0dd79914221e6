/*
 * Adds an integer column, BrandingCode, to the Systems table as update step 305. It uses the same
 * cached ID and release date, and the same check, run and wait pattern, as the neighbouring update
 * steps.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00305 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    #region Members
    private Guid _Guid;
    private DateTime _ReleaseDateTime;
    #endregion
    #region Properties

    public override Guid ID
    {
      get {
        if (_Guid == default(Guid))
        {
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        }
        return _Guid;
      }
    }

    public override String Description
    {
      get { return "Alter System Table to Add BrandingCode"; }
    }

    public override Int32 SchemaVersion
    {
      get { return 305; }
    }

    public override DateTime ReleaseDateTime
    {
      get {
        // The fixed release date is stored on first read. default(DateTime) marks it as not yet
        // set.
        if (_ReleaseDateTime == default(DateTime))
        {
          _ReleaseDateTime = new DateTime(2014, 10, 3);
        }
        return _ReleaseDateTime;
      }
    }

    #endregion

    public IDatabaseUpdatePlugin Clone()
    {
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

        // The column is nullable with DEFAULT 0, so SQL Server leaves existing rows NULL and gives
        // 0 only to later inserts that omit the column. Readers must handle both values. The
        // verbatim string keeps {0} as its only placeholder, which is filled with the name from
        // GetDBTableName.
        String query = String.Format(@"ALTER TABLE {0} ADD BrandingCode int DEFAULT 0;", DatabaseUtils.GetDBTableName("Systems"));
        Task<bool> i = DatabaseUtils.ExecuteNonQuery(connection, query);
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
