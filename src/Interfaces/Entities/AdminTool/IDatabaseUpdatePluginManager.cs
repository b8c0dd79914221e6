/*
 * Manages database update plugins. It launches a list of IDatabaseUpdatePlugin, looks plugins up
 * by schema version or position, and reports the current and minimum schema versions. It also
 * accepts SQL Server connection settings.
 */
using Interfaces.Collections;
using System.Threading.Tasks;

namespace Interfaces.Entities.AdminTool
{
    public interface IDatabaseUpdatePluginManager
    {
        Task LaunchDatabaseUpdatePluginsAsync(IEntityList<IDatabaseUpdatePlugin> databaseUpdatePlugins);
        Task<IDatabaseUpdatePlugin> GetPluginBySchemaVersionAsync(int schemaVersion, bool needToInitialize);
        Task<int> GetCurrentDatabaseSchemaVersionAsync();
        Task<int> GetMinimumDatabaseSchemaVersionAsync(bool needToInitialize);
        int GetPluginsNumber();
        /// <summary>
        /// All connection fields, including port and password, are passed as plain strings. The
        /// method returns Task&lt;bool&gt;.
        /// </summary>
        Task<bool> SetSQLServerConnectionAsync(string servername, string database, string username, string password, string port);
        int GetSchemaVersionByPosition(int position);
    }
}
