using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Entities.Maintenance;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using MessagesManager.Messages.Dialogs;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Maintenance
{
    /// <summary>
    /// View model of the window that informs of the server's maintenance windows: those the
    /// maintenance check left in the UI context.
    /// </summary>
    public class VMMaintenanceList : VMBase
    {
        public VMMaintenanceList(IClassFactory classFactory)
        {
            MaintenanceItems = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().UI.MaintenanceItemList;
            CmdClose = classFactory.Commands.ResolveRelayCommand(parameter => true,
                parameter => classFactory.Managers.MessageManager().Send(new CloseViewMessage(ViewType.MaintenanceWindow)));
        }

        public List<IMaintenanceItem> MaintenanceItems { get; }

        public IRelayCommand CmdClose { get; }
    }
}
