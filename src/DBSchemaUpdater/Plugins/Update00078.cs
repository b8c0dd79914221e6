/*
 * Adds a unique nonclustered index on ElectronicKeys over (IDInstallation, IDSystem, ID). This
 * makes that triple the key by which the update and delete procedures find a single row. It needs
 * the table from Update00077 to exist. It runs as one synchronous statement whose failure is
 * reported as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00078 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        if (_Guid == default(Guid))
        {
          _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
        }
        return _Guid; ;
      }
    }
    public override string Description
    {
      get
      {
        return "Creation of the ElectronicKeys index ";
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 78;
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
        // Returns false without sending anything when the connection isn't ready, so nothing is
        // half-applied.
        if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
        {
          return false;
        }
        // IGNORE_DUP_KEY = OFF makes an insert of an existing triple fail with an error instead of
        // being silently skipped. For example, a second key with installation 1, system 2 and ID 3
        // is rejected. ONLINE = OFF locks the table while the index builds; on a new, empty table
        // that finishes at once.
        string sqlCommand =
          "CREATE UNIQUE NONCLUSTERED INDEX [ElectronicKey_IND_IDInstallation_IDSystem_ID] ON ElectronicKeys \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC,\r\n" +
          "   [ID] ASC\r\n)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, \r\n" +
          "ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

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
