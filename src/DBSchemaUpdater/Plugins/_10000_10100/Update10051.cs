/*
 * Creates [setupOptions].[GetUserSetupOptions], which returns the Options stored for one user
 * within one installation. It depends on the [setupOptions] schema from update 10048 and mirrors
 * GetInstallationSetupOptions from 10049 with an extra user filter. ApplyUpdate checks the
 * connection, blocks on execution and returns false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10051 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
  {
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
      get
      {
        if (this._Guid == default(Guid))
        {
          this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
        }

        return this._Guid;
      }
    }

    public override string Description
    {
      get { return "create the [setupOptions].[GetUserSetupOptions] stored procedure"; }
    }

    public override int SchemaVersion
    {
      get { return 10051; }
    }

    public override DateTime ReleaseDateTime
    {
      get
      {
        if (this._ReleaseDateTime == default(DateTime))
        {
          this._ReleaseDateTime = new DateTime(2015, 7, 13);
        }

        return this._ReleaseDateTime;
      }
    }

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

        // Both parameters default to 0. A call passing only @IDInstallation = 7 therefore matches
        // IDUser = 0 and returns the same installation-wide rows as GetInstallationSetupOptions.
        // Passing @IDUser = 12 as well returns that user's Options instead.
        var dbScript = "CREATE PROCEDURE [setupOptions].[GetUserSetupOptions] \r\n" +
                       "   @IDInstallation int = 0,\r\n" +
                       "   @IDUser int = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT ON;\r\n" +
                       "   SELECT Options FROM dbo.SetupOptions WHERE (IDInstallation = @IDInstallation) AND (IDUser = @IDUser)\r\n" +
                       "END;";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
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
