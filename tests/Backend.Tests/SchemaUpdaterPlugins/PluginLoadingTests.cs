using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DBSchemaUpdater.Managers;
using DBSchemaUpdater.Plugins;
using DBSchemaUpdater.Plugins._401_500;
using DBSchemaUpdater.Utils.DataModels;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using Xunit;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    public class PluginLoadingTests
    {
        // The manager loads every IDatabaseUpdatePlugin of its assembly into a dictionary keyed by
        // SchemaVersion. Under Mono the assembly's WPF types cannot load, so the steps are taken
        // from the types that do.
        private static Dictionary<int, IDatabaseUpdatePlugin> LoadSteps()
        {
            Type[] types;
            try { types = typeof(DatabaseUpdatePluginManager).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }

            var plugins = new Dictionary<int, IDatabaseUpdatePlugin>();
            foreach (Type type in types.Where(t => t.Namespace != null && t.Namespace.StartsWith("DBSchemaUpdater.")
                                                   && typeof(IDatabaseUpdatePlugin).IsAssignableFrom(t)))
            {
                var plugin = (IDatabaseUpdatePlugin)Activator.CreateInstance(type);
                plugins.Add(plugin.SchemaVersion, plugin);
            }
            return plugins;
        }

        [Fact]
        public void EveryUpdateStepHasItsOwnVersionAndStableID()
        {
            Dictionary<int, IDatabaseUpdatePlugin> plugins = LoadSteps();

            Assert.True(plugins.Count > 1700);
            Assert.Equal(plugins.Count, plugins.Values.Select(p => p.ID).Distinct().Count());
            // IDs are RFC 4122 version 5 Guids of the type name, the same on every run.
            IDatabaseUpdatePlugin step = plugins[148];
            Assert.Equal(GuidUtils.Create(GuidUtils.DnsNamespace, step.GetType().ToString()), step.ID);
            Assert.Equal(new Guid("886313e1-3b8a-5372-9b90-0c9aee199e5d"), GuidUtils.Create(GuidUtils.DnsNamespace, "python.org"));
        }

        [Fact]
        public void StepsAboveTheDatabaseVersionComeInAscendingOrder()
        {
            Dictionary<int, IDatabaseUpdatePlugin> plugins = LoadSteps();

            List<IDatabaseUpdatePlugin> pending = DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(plugins, 29000);

            Assert.Equal(plugins.Keys.Where(v => v > 29000).OrderBy(v => v), pending.Select(p => p.SchemaVersion));
            Assert.Equal(plugins.Keys.Max(), DatabaseUpdatePluginUtils.GetSortedPluginsHigherThanAVersion(plugins, 0).Last().SchemaVersion);
        }

        [Fact]
        public void AStepWithoutAnOpenConnectionSendsNothingAndReportsFailure()
        {
            using (var closed = new SqlConnection("Data Source=localhost,1;Connection Timeout=1"))
            {
                Assert.False(new Update00148().ApplyUpdate(closed));
                Assert.False(new Update00148().ApplyUpdate(null));
            }
        }

        [Fact]
        public void TheCompanyCodeStepPassesADatabaseWithoutInstallations()
        {
            using (var server = new FakeSqlServer())
            using (var connection = new SqlConnection($"Data Source=tcp:127.0.0.1,{server.Port};User ID=admin;Password=secret;MultipleActiveResultSets=true;"))
            {
                connection.Open();

                Assert.True(new Update00406().ApplyUpdate(connection));
                Assert.DoesNotContain(server.Received, sql => sql.StartsWith("UPDATE"));
            }
        }
    }
}
