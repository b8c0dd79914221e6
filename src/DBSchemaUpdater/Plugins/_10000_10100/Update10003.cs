/*
 * Redefines [handOutInItems].[CreateHandOutInItem] so that each inserted hand-out item also
 * records HandOutUser, UpdateHandInUser and HandInUser, the columns that update 10002 adds.
 * ApplyUpdate checks the connection, runs the script as one non-query command, waits for it and
 * maps any exception to false. ID and ReleaseDateTime are cached in their fields on first read.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        // default(Guid) doubles as the not-yet-computed marker for the cached ID.
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "Edit Stored Procedure [handOutInItems].[CreateHandOutInItem] to store the IDUser field "; }
    }

    public override int SchemaVersion
    {
      get { return 10003; }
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
    /// Shallow copy, so the cached fields come along.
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

        // The procedure only inserts and never checks for an existing row. @Active has no default,
        // so every call must pass it, while the three user parameters default to 0, matching the
        // column defaults from 10002. Example: a call passing only @Active = 1 inserts a row with
        // zero IDs, null Notes and dates, and 0 in the three user columns.
        var dbScript = "ALTER PROCEDURE [handOutInItems].[CreateHandOutInItem]\r\n" +
                       "   @IDInstallation int = 0,\r\n" +
                       "   @IDSystem int = 0,\r\n" +
                       "   @IDHandOutInHeader int = 0,\r\n" +
                       "   @IDKeyHolder int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @IDKey int = 0,\r\n" +
                       "   @KeyType tinyint = 0,\r\n" +
                       "   @Notes text = null,\r\n" +
                       "   @Active bit,\r\n" +
                       "   @HandOutDateTime smallDateTime = null,\r\n" +
                       "   @HandInDateTime smallDateTime = null,\r\n" +
                       "   @RealHandInDateTime smallDateTime = null,\r\n" +
                       "    @HandOutUser int = 0,\r\n" +
                       "    @UpdateHandInUser int = 0,\r\n" +
                       "    @HandInUser int = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT ON;\r\n" +
                       "   INSERT INTO dbo.HandOutInItems \r\n" +
                       "   (IDInstallation, IDSystem, IDHandOutInHeader, IDKeyHolder, ID, IDKey, KeyType, Notes, Active, HandOutDateTime, HandInDateTime, RealHandInDateTime, \r\n" +
                       "        HandOutUser, UpdateHandInUser, HandInUser)\r\n" +
                       "   VALUES\r\n" +
                       "   (@IDInstallation, @IDSystem, @IDHandOutInHeader, @IDKeyHolder, @ID, @IDKey, @KeyType, @Notes, @Active, @HandOutDateTime, @HandInDateTime, \r\n" +
                       "        @RealHandInDateTime, @HandOutUser, @UpdateHandInUser, @HandInUser)\r\n" +
                       "END;";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        // Wait rethrows a faulted task as AggregateException, which the catch below turns into
        // false.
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
