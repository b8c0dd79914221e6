/*
 * Creates [setupOptions].[GetInstallationSetupOptions], which returns the Options of
 * installation-wide setup rows, those stored with IDUser = 0. It relies on the [setupOptions]
 * schema from update 10048. ApplyUpdate checks the connection, runs the script, waits and maps
 * exceptions to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
  public class Update10049 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      get { return "create the [setupOptions].[GetInstallationSetupOptions] stored procedure"; }
    }

    public override int SchemaVersion
    {
      get { return 10049; }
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

        // CREATE PROCEDURE must start its batch, which is why nothing precedes it in the script.
        // Example: calling with @IDInstallation = 7 returns Options from rows where IDInstallation
        // is 7 and IDUser is 0; calling with no argument uses installation 0.
        var dbScript = "CREATE PROCEDURE [setupOptions].[GetInstallationSetupOptions] \r\n" +
                       "   @IDInstallation int = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT ON;\r\n" +
                       "   SELECT Options FROM dbo.SetupOptions WHERE (IDInstallation = @IDInstallation) AND (IDUser = 0)\r\n" +
                       "END";

        Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, dbScript);
        // Wait surfaces a faulted task as AggregateException, which the catch turns into false.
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
