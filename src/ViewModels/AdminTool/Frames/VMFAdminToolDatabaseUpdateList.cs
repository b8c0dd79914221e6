using System;
using System.Threading.Tasks;
using Commands;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Entities.AdminTool;
using ViewModels.Base;

namespace ViewModels.AdminTool.Frames
{
    /// <summary>
    /// The database update list of the admin tool: connects to the SQL Server database the
    /// administrator names, lists the schema updates from the oldest version the database records
    /// on, each with its version and whether it is applied, and runs those not applied; then each
    /// one shows its result as the database records it.
    /// </summary>
    public class VMFAdminToolDatabaseUpdateList : VMLanguage
    {
        private readonly IDatabaseUpdatePluginManager _manager;
        private bool _connected;

        public VMFAdminToolDatabaseUpdateList(IClassFactory classFactory, IDatabaseUpdatePluginManager databaseUpdatePluginManager)
        {
            _manager = databaseUpdatePluginManager;
            Plugins = classFactory.Entities.GenerateEntityList<IDatabaseUpdatePlugin>();
            CmdParamsApplyDatabaseUpdates = new CmdParamsApplyDatabaseUpdates { Data = Plugins };
            CmdConnect = RelayCommand.CreateFromAsync(parameter => true, parameter => ConnectAsync());
            CmdApplyDatabaseUpdates = RelayCommand.CreateFromAsync(parameter => Connected,
                parameter => ApplyDatabaseUpdatesAsync(((CmdParamsApplyDatabaseUpdates)parameter).Data));
        }

        public string Server { get; set; }
        public string Database { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Port { get; set; }

        public bool Connected
        {
            get => _connected;
            private set
            {
                _connected = value;
                Changed(nameof(Connected));
            }
        }

        public IEntityList<IDatabaseUpdatePlugin> Plugins { get; }

        public RelayCommand CmdConnect { get; }

        public RelayCommand CmdApplyDatabaseUpdates { get; }

        public CmdParamsApplyDatabaseUpdates CmdParamsApplyDatabaseUpdates { get; }

        private async Task ConnectAsync()
        {
            Plugins.Clear();
            Connected = await _manager.SetSQLServerConnectionAsync(Server, Database, User, Password, Port);
            if (Connected)
            {
                await ListAsync();
            }
        }

        private async Task ListAsync()
        {
            Plugins.Clear();
            int oldest = await _manager.GetMinimumDatabaseSchemaVersionAsync(false);
            for (int position = 0; position < _manager.GetPluginsNumber(); position++)
            {
                int version = _manager.GetSchemaVersionByPosition(position);
                IDatabaseUpdatePlugin plugin = version < oldest ? null : await _manager.GetPluginBySchemaVersionAsync(version, false);
                if (plugin != null)
                {
                    Plugins.Add(plugin);
                }
            }
        }

        /// <summary>
        /// The updates run in order until one fails, which is shown. An update closes the
        /// connection it ran on, or leaves it in its ended transaction, so the list is then read
        /// again on a new one.
        /// </summary>
        private async Task ApplyDatabaseUpdatesAsync(IEntityList<IDatabaseUpdatePlugin> plugins)
        {
            try
            {
                await _manager.LaunchDatabaseUpdatePluginsAsync(plugins);
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
            }

            await ConnectAsync();
        }
    }
}
