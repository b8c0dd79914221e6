/*
 * Creates the ElectronicKeys table that the following steps index and query. It holds one row per
 * key, addressed by installation, system and ID, with link columns to a mechanical position and a
 * key group. Like the other steps, it first checks the connection. It then blocks on the command
 * and maps both a false result and any exception to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins
{
  public class Update00077 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        return "Creation of the ElectronicKeys table" ;
      }
    }
    public override int SchemaVersion
    {
      get
      {
        return 77;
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
      // MemberwiseClone is a shallow copy, so the cached ID and release date carry over to the
      // clone unchanged.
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
        // The table name is unqualified, so the table is created in the connection's default
        // schema; the update, delete and select procedures address it as dbo.ElectronicKeys. No
        // primary key is declared here, and uniqueness of (IDInstallation, IDSystem, ID) comes
        // from the index in Update00078. TEXTIMAGE_ON places the data of the text column Notes on
        // the PRIMARY filegroup.
        string sqlCommand = "CREATE TABLE ElectronicKeys(\r\n   [IDInstallation] [int] NOT NULL,\r\n   [IDSystem] [int] NOT NULL,\r\n   [IDMechanicalPosition] [int] NOT NULL,  \r\n" +
          "    [IDKeyGroup] [int] NOT NULL,\r\n   [ID] [int] NOT NULL,\r\n   [Name] [varchar](100) NULL,   \r\n    [Marking] [varchar](25) NULL,   \r\n    [AlternativeMarking] [varchar](25) NULL,   \r\n   [Notes] [text] NULL,\r\n" +
          "   [ElectronicKeyType] [tinyint] NOT NULL,       \r\n   [Deleted] [bit] NOT NULL,\r\n   [PublicID1] [int] NOT NULL,\r\n" +
          "   [PublicID2] [int] NOT NULL,\r\n   [PublicID3] [int] NOT NULL,\r\n" +
          "   [Pickmarked] [bit] NOT NULL,    \r\n    [CLIQIdentity_Group] int NOT NULL,\r\n    [CLIQIdentity_ID] int NOT NULL,    \r\n) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];";

        System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
        
        // The method returns only after the statement has completed, so the caller sees its real
        // outcome rather than a pending task.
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
