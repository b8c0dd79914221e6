/*
 * Adds a TINYINT column, ElectronicProductBinaryType, to the ElectronicProductsBinaryData table as
 * update step 231. The cached ID and release date work as in the other update steps. ApplyUpdate
 * returns the command's boolean result, or false if the connection is not ready or any exception
 * occurs.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._201_300
{
  public class Update00231 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      get { return "Add the ElectronicProductBinaryType to the ElectronicProductsBinaryData Table"; }
    }

    public override Int32 SchemaVersion
    {
      get { return 231; }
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
      return (IDatabaseUpdatePlugin)this.MemberwiseClone();
    }

    #region Methods
    /// <summary>
    /// These explicit interface implementations forward to the base class. Applied and
    /// AppliedDateTime are therefore reachable through an IDatabaseUpdatePlugin reference while
    /// their storage stays in the base class.
    /// </summary>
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

        // The table name comes from GetDBTableName rather than being written inline. The column is
        // NOT NULL with DEFAULT 0, so SQL Server fills existing rows with 0. The type holds values
        // from 0 to 255.
        String query = String.Format("ALTER TABLE {0} ADD ElectronicProductBinaryType TINYINT NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("ElectronicProductsBinaryData"));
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
