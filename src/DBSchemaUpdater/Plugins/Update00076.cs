/*
 * Adds the electronicKeys database schema, owned by dbo, as one numbered update step. The later
 * steps that create procedures inside [electronicKeys] need it to exist first. The plugin reports
 * its identity, version and release date through properties that cache their values on first read.
 * It runs its single statement synchronously and turns every failure into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00076 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        // default(Guid) doubles as the "not computed yet" marker, so the value is derived once and
        // then reused.
        if (_Guid == default(Guid))
        {
          // base.GetType() returns the runtime type, so the input is this class's full name;
          // renaming or moving the class changes the ID.
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
        }
        return _Guid; ;
      }
    }
    public override string Description
    {
      get
      {
        return "Create schema [electornicKeys]";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 76;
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
        // CREATE SCHEMA fails when the schema already exists, so running this step a second time
        // does not succeed.
        string sqlCommand = string.Format("CREATE SCHEMA [electronicKeys] AUTHORIZATION [dbo];");
        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
        // Wait blocks until the command finishes; an exception thrown there arrives wrapped in an
        // AggregateException and lands in the catch below.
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
