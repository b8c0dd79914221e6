using System;
using System.Linq;
using System.Threading.Tasks;
using Actions.Customization;
using Backend.Tests.ViewModels;
using Collections;
using Commands.AdminTool;
using Commands.CmdParameters.General;
using DBSchemaUpdater.Managers;
using Interfaces.Entities.AdminTool;
using IoCContainer;
using MessagesManager.Messages.FrameManager;
using Moq;
using Types.Views;
using ViewModels.AdminTool.Frames;
using Xunit;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    /// <summary>
    /// The admin tool's database update list, built from the container as the frame is, with the
    /// update manager the configuration registers, on a SQL Server of this machine that holds only
    /// the updates table.
    /// </summary>
    [Collection("IoC")]
    public class DatabaseUpdateListTests : AdministrationFixture
    {
        public DatabaseUpdateListTests() : base(typeof(CmdShowDBCreation))
        {
            AssertConfigured("ViewModel", nameof(VMFAdminToolDatabaseUpdateList));
            AssertConfigured("Component", nameof(DatabaseUpdatePluginManager));
            IoC.RegisterComponent(typeof(VMFAdminToolDatabaseUpdateList), typeof(VMFAdminToolDatabaseUpdateList), InstancingMode.Instance);
            IoC.RegisterComponent(typeof(IDatabaseUpdatePluginManager), typeof(DatabaseUpdatePluginManager), InstancingMode.Instanced);
            Factory.Setup(f => f.Managers.ActionManager().CustomizationActions).Returns(new CustomizationActions(Factory.Object));
            Factory.Setup(f => f.Entities.GenerateEntityList<IDatabaseUpdatePlugin>()).Returns(() => new EntityList<IDatabaseUpdatePlugin>(Factory.Object));
        }

        /// <summary>
        /// The list shows the updates from the oldest the database records on; running them sends
        /// each pending one with its record in its own transaction, and the list then shows each as
        /// the database records it. (Mono's transactions refuse an update's close of its connection
        /// once its scope is complete, after the commit, so here the run stops after the first.)
        /// </summary>
        [Fact]
        public async Task TheAdminToolOpensTheListThatConnectsListsThePendingUpdatesAndRunsThem()
        {
            using (var server = new FakeSqlServer())
            {
                server.Updates[29063] = new DateTime(2021, 1, 4);
                Factory.Object.Commands.ResolveCommand<CmdShowDBCreation>().Execute(new CmdParamsShowFrame(FrameType.AdminToolDatabaseUpdateList));
                Messages.Verify(m => m.Send(It.Is<ShowFrameMessage>(s => s.FrameType == FrameType.AdminToolDatabaseUpdateList)));
                var list = IoC.Resolve<VMFAdminToolDatabaseUpdateList>();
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
