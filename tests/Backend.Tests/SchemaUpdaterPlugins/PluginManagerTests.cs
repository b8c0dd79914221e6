using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CustomExceptions.DatabaseSchemaUpdate;
using DBSchemaUpdater.Managers;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;
using Xunit;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    public class PluginManagerTests
    {
        private class RecordingStep : IDatabaseUpdatePlugin
        {
            private readonly List<int> _Runs;
            private readonly bool? _Succeeds;
            public RecordingStep(int version, bool applied, bool? succeeds, List<int> runs) { SchemaVersion = version; Applied = applied; _Succeeds = succeeds; _Runs = runs; }
            public Guid ID => Guid.Empty;
            public string Description => null;
            public int SchemaVersion { get; }
            public bool Applied { get; set; }
            public DateTime ReleaseDateTime => default(DateTime);
            public DateTime AppliedDateTime { get; set; }
            public IDatabaseUpdatePlugin Clone() => this;
            public Task<bool> ApplyUpdateAsync(SqlConnection sqlConnection) => Task.Run(() =>
            {
                _Runs.Add(SchemaVersion);
                if (_Succeeds == false) throw new InvalidOperationException();
                return _Succeeds == true; // null: the step reports that it was not applied
            });
        }

        private class StepList : ObservableCollection<IDatabaseUpdatePlugin>, IDispatchingObservableCollection<IDatabaseUpdatePlugin>, IEntityList<IDatabaseUpdatePlugin>
        {
            public IDispatchingObservableCollection<IDatabaseUpdatePlugin> DataSource => this;
            public void AddRange(IEnumerable<IDatabaseUpdatePlugin> items) { foreach (var item in items) Add(item); }
            public IDatabaseUpdatePlugin Get(IDatabaseUpdatePlugin item) => item;
            public IDatabaseUpdatePlugin Get(int index) => this[index];
            public List<IDatabaseUpdatePlugin> OrderBy<Key>(Func<IDatabaseUpdatePlugin, Key> keySelector) => Enumerable.OrderBy(this, keySelector).ToList();
            public IDatabaseUpdatePlugin Current => throw new NotSupportedException();
            public bool MoveNext() => throw new NotSupportedException();
            public void Reset() => throw new NotSupportedException();
            public void PauseNotifications() { }
            public void ResumeNotifications() { }
            void IEntityList<IDatabaseUpdatePlugin>.Remove(IDatabaseUpdatePlugin entity) => Remove(entity);
            public bool ExistsID(int id) => throw new NotSupportedException();
            public IDatabaseUpdatePlugin TryToGetByID(int id) => throw new NotSupportedException();
            public IDatabaseUpdatePlugin GetByID(int id) => throw new NotSupportedException();
            int IEntityList<IDatabaseUpdatePlugin>.Count() => Count;
        }

        [Fact]
        public void LaunchRunsUnappliedStepsInListOrderAndStopsAtTheFirstFailure()
        {
            var runs = new List<int>();
            var failing = new RecordingStep(12, false, false, runs);
            var steps = new StepList { new RecordingStep(10, true, true, runs), new RecordingStep(11, false, true, runs), failing, new RecordingStep(13, false, true, runs) };

            var error = Assert.Throws<AggregateException>(() => new DatabaseUpdatePluginManager().LaunchDatabaseUpdatePluginsAsync(steps).Wait());

            var notApplied = Assert.IsType<DatabaseSchemaUpdatePluginNotAppliedException>(error.InnerException);
            Assert.Same(failing, notApplied.DatabaseUpdatePlugin);
            Assert.Equal(new[] { 11, 12 }, runs);
        }

        [Fact]
        public void AStepThatReportsItWasNotAppliedStopsTheRunAsOneThatThrows()
        {
            var runs = new List<int>();
            var failing = new RecordingStep(11, false, null, runs);
            var steps = new StepList { failing, new RecordingStep(12, false, true, runs) };

            var error = Assert.Throws<AggregateException>(() => new DatabaseUpdatePluginManager().LaunchDatabaseUpdatePluginsAsync(steps).Wait());

            Assert.Same(failing, Assert.IsType<DatabaseSchemaUpdatePluginNotAppliedException>(error.InnerException).DatabaseUpdatePlugin);
            Assert.Equal(new[] { 11 }, runs);
        }

        /// <summary>
        /// A server that hangs up at once, where one that cannot be reached is tried again until the
        /// connection's timeout of three minutes.
        /// </summary>
        [Fact]
        public void AServerThatHangsUpLeavesTheManagerWithoutConnectionOrPlugins()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            server.BeginAcceptTcpClient(accepted =>
            {
                try { server.EndAcceptTcpClient(accepted).Close(); }
                catch (ObjectDisposedException) { }
            }, null);
            var manager = new DatabaseUpdatePluginManager();

            Assert.False(manager.SetSQLServerConnectionAsync("127.0.0.1", "Updates", "user", "secret", ((IPEndPoint)server.LocalEndpoint).Port.ToString()).Result);
            Assert.Equal(-1, manager.GetPluginsNumber());
            Assert.Equal(-1, manager.GetCurrentDatabaseSchemaVersionAsync().Result);
            server.Stop();
        }
    }
}
