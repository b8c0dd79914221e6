using System.Threading.Tasks;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.PDList;
using Types.Entities.CLIQ;
using Types.General;
using Types.Views;

namespace Actions.System.SubActions
{
    /// <summary>
    /// The local PD card of one system: the card edits a copy, which is written back to the
    /// source when the card is closed with its changes.
    /// </summary>
    public class LocalPDsActions : SystemSubActionsBase, ILocalPDsActions
    {
        public LocalPDsActions(IClassFactory classFactory, ISystemContext systemContext) : base(classFactory, systemContext)
        {
        }

        public void ShowPDCard(ILocalPD localPD, UIBehaviour mode)
        {
            ClassFactory.Managers.ParameterManager().AddParameter(new ShowLocalPDCardParameter(localPD, mode));
            MessageManager.Send(new OpenViewMessage(ViewType.LocalPDCard));
        }

        /// <summary>
        /// The new device is added to the system at once, pending until the system is saved, and
        /// its card is opened to edit it.
        /// </summary>
        public async Task CreateLocalPD()
        {
            ILocalPD localPD = ClassFactory.Entities.GenerateEntity<ILocalPD>();
            localPD.Ref_IDInstallation = SystemContext.System.Installation.ID;
            localPD.IDSystem = SystemContext.System.ID;
            localPD.LocalPDType = LocalPDType.LocalPD;
            await Services.LocalPDsService.CreateLocalPDAsync(localPD);
            SystemContext.PendingChanges = true;

            ShowPDCard(localPD, UIBehaviour.UpdateOrCreate);
        }

        /// <summary>
        /// The change stays pending in the system until it is saved.
        /// </summary>
        public async Task UpdateLocalPDAndCloseCard(ILocalPD localPD, ILocalPD localPDSource)
        {
            localPD.CopyTo(localPDSource);
            await Services.LocalPDsService.UpdateLocalPDAsync(localPDSource);
            SystemContext.PendingChanges = true;

            MessageManager.Send(new CloseViewMessage(ViewType.LocalPDCard));
        }
    }
}
