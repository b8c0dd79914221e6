/*
 * Adds a non-unique index on ElectronicKeys over (IDInstallation, IDSystem), the two columns that
 * SelectAllElectronicKeysByIDSystem filters on. It is another synchronous, single-statement step
 * that turns any failure into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00080 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the ElectronicKeys index " ;
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 80;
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
        // Rows with the same installation and system sit next to each other in this index, so the
        // select procedure can read them as one range. For example, every key of system 2 in
        // installation 1 forms one such range.
        string sqlCommand = 
          "CREATE NONCLUSTERED INDEX [ElectronicKey_IND_IDInstallation_IDSystem] ON ElectronicKeys \r\n(\r\n   [IDInstallation] ASC,\r\n   [IDSystem] ASC\r\n" +
          ")WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)\r\n" +
          "ON [PRIMARY];";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);

        // Waiting here means an error in index creation is raised before the method returns and is
        // caught below.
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
