/*
 * Chooses which update plugins still need to run.
 */
using System.Collections.Generic;
using System.Linq;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Utils.DataModels
{
    public static class DatabaseUpdatePluginUtils
    {
        public static List<IDatabaseUpdatePlugin> GetSortedPluginsHigherThanAVersion(Dictionary<int, IDatabaseUpdatePlugin> plugins, int currentDatabaseSchemaVersion)
        {
            // Sorting happens before filtering; for example, versions 95, 98 and 97 with current
            // version 97 give [98], because the comparison is strictly greater.
            return plugins.Values.OrderBy(plugin => plugin.SchemaVersion).ToList().Where(plugin => plugin.SchemaVersion > currentDatabaseSchemaVersion).ToList();
        }

        public static List<IDatabaseUpdatePlugin> GetSortedPluginsToApply(IEntityList<IDatabaseUpdatePlugin> plugins)
        {
            // Plugins marked Applied are dropped, and the rest keep DataSource order.
            return plugins.DataSource.Where(plugin => !plugin.Applied).ToList();
        }
    }
}
