/*
 * Adds a non-unique index on ElectronicKeys over (IDInstallation, IDSystem, IDMechanicalPosition),
 * supporting lookups of the keys that belong to one mechanical position within a system. Many keys
 * may share those three values, so the index is not declared UNIQUE. It runs after the table
 * exists and reports any failure as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00079 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return 79;
      }
    }
    public override DateTime ReleaseDateTime
    {
      get
      {
        // Cached like the ID; default(DateTime) marks the state where no value has been set yet.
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
        // The index covers exactly the three columns listed here. The bracketed name is only the
        // handle used to drop or rebuild the index, so any later statement must repeat it
        // character for character.
        string sqlCommand =
          "CREATE NONCLUSTERED INDEX [ElectronicKey_IND_IDInstallation_IDSystem_IDKeyGroup] ON ElectronicKeys \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC,\r\n   [IDMechanicalPosition] ASC\r\n)WITH (PAD_INDEX  = OFF," +
          " STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

        // Blocking keeps the result synchronous; a failed statement surfaces either as a false
        // result or as an exception caught below.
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
