using System;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Backend.Tests.SchemaUpdaterPlugins;
using Interfaces.UI.ContextOptions;
using Types.Views;
using ViewModels.AdminTool.Frames;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The admin tool's database update list, through the program as the start builds it, on the
    /// tests' stand-in of a SQL Server (FakeSqlServer) that holds only the updates table.
    /// </summary>
    [Collection("IoC")]
    public class DatabaseUpdateJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();

        public void Dispose() => _program.Dispose();

        /// <summary>
        /// The administration's tile opens the list, which connects and lists the updates from the
        /// oldest the database records on; running them sends each pending one with its record in
        /// its own transaction, and the list then shows each as the database records it. (Mono's
        /// transactions refuse an update's close of its connection once its scope is complete,
        /// after the commit, so here the run stops after the first.)
        /// </summary>
        [Fact]
        public async Task TheAdminToolOpensTheListThatConnectsListsThePendingUpdatesAndRunsThem()
        {
            var main = await _program.SignInAtTheFactoryAsync();
            VMFAdminToolDatabaseUpdateList list = null;
            _program.Frames.OnFrame(FrameType.AdminToolDatabaseUpdateList, () => list = _program.Resolve<VMFAdminToolDatabaseUpdateList>());
            using (var server = new FakeSqlServer())
            {
                server.Updates[29063] = new DateTime(2021, 1, 4);
                IContextOption tile = main.MainMenu.GetContextOption(ContextOptionType.AdminToolShowDatabaseUpdateList);
                tile.Command.Execute(tile.CommandParameter);
                await ProgramFixture.Until(() => list != null);
                list.Server = "127.0.0.1";
                list.Port = server.Port;
                list.Database = "Locks";
                list.User = "admin";
                list.Password = "secret";

                await list.CmdConnect.ExecuteAsync(null);
                Assert.True(list.Connected);
                Assert.Equal(new[] { 29063, 29064, 29065 }, list.Plugins.DataSource.Select(p => p.SchemaVersion));
                Assert.Equal(new[] { true, false, false }, list.Plugins.DataSource.Select(p => p.Applied));

                int sent = server.Received.Count;
                await list.CmdApplyDatabaseUpdates.ExecuteAsync(list.CmdParamsApplyDatabaseUpdates);
                string[] run = server.Received.Skip(sent).ToArray();
                Assert.Equal(new[] { "TM 5", "DROP PROCEDURE [keyGroups].[DeleteKeyGroupByID]" }, run.Take(2));
                Assert.StartsWith("INSERT INTO DBSchemaUpdates VALUES ('daf4ecfe-cb86-5aca-b49f-f7542d16a316', 'Drop procedure DeleteKeyGroupByID',29064,1,", run[2]);
                Assert.Equal("TM 7", run[3]);
                Assert.True(list.Plugins.DataSource.Single(p => p.SchemaVersion == 29064).Applied);
                Assert.Equal(server.Updates[29064], list.Plugins.DataSource.Single(p => p.SchemaVersion == 29064).AppliedDateTime);
            }
        }
    }
}
