/*
 * Replaces the body of [adminTool].[SetInstallationByID] so that it also writes the Active column,
 * as an upsert keyed on ID. ApplyUpdate checks the connection and sends the whole ALTER PROCEDURE
 * text as one command. It then blocks until the task finishes and turns any exception into false.
 * The ID and ReleaseDateTime getters fill their backing fields on first read.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        // A zero GUID means not yet computed, so the value from GuidUtils.Create over
        // GetType().ToString() is stored once and reused.
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "Edit Stored Procedure [adminTool].[SetInstallationByID] to store the Active field "; }
    }

    public override int SchemaVersion
    {
      get { return 10001; }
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

    /// <summary>
    /// MemberwiseClone makes a shallow copy, so the clone carries whatever ID and release date were
    /// already cached.
    /// </summary>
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
        
        // The script uses the Active column added by update 10000, so that column must exist
        // first. Example: with @ID = 5 and no row 5, a row is inserted with every passed value; if
        // row 5 exists, all listed columns are overwritten. @Active defaults to 0, so callers that
        // omit it store 0, while rows present when the column was added got 1.
        var dbScript = "ALTER PROCEDURE [adminTool].[SetInstallationByID]\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @Name char(30) = null,\r\n" +
                       "   @Notes varchar(MAX) = null,\r\n" +
                       "   @InstallationType tinyint = 0,\r\n" +
                       "    @AACompanyCode tinyint = 0,\r\n" +
                       "    @IsMaster bit = 0,\r\n" +
                       "    @IDReseller int = 0,\r\n" +
                       "    @Active bit = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT ON;\r\n" +
                       "   IF NOT EXISTS (SELECT [ID] FROM dbo.Installations WHERE [ID] = @ID)\r\n" +
                       "      BEGIN         \r\n" +
                       "         INSERT INTO dbo.Installations(ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active) \r\n" +
                       "         VALUES (@ID, @Name, @Notes, @InstallationType, @AACompanyCode, @IsMaster, @IDReseller, @Active)                              \r\n" +
                       "      END\r\n" +
                       "   ELSE\r\n" +
                       "      BEGIN\r\n" +
                       "         UPDATE dbo.Installations SET\r\n" +
                       "         ID = @ID,\r\n" +
                       "         Name = @Name,\r\n" +
                       "         Notes = @Notes,\r\n" +
                       "         InstallationType = @InstallationType,\r\n" +
                       "            AACompanyCode = @AACompanyCode,\r\n" +
                       "            IsMaster = @IsMaster,\r\n" +
                       "            IDReseller = @IDReseller,\r\n" +
                       "            Active = @Active\r\n" +
                       "         WHERE ID = @ID\r\n" +
                       "      END\r\n" +
                       "END;";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        // Wait blocks the calling thread. If the task faults, Wait throws an AggregateException,
        // which the catch turns into false.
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
