using Interfaces.Controls;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using OnlineSOs.Enumerations;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// The key list of a CLIQ Go system: the key panel alone, with no groups; leaving it closes the
    /// list refresh alert.
    /// </summary>
    public class VMFCLIQGoKeyList : VMLanguage
    {
        private readonly IDesktopAlertManager _desktopAlertManager;

        public VMFCLIQGoKeyList(KeysPanel<ListViewModel<ElementSortingField>> keys, IMessageManager messageManager, IContextOptionCommandsService contextOptionCommandsService,
            ISystemContext systemContext, IDesktopAlertManager desktopAlertManager)
        {
            Keys = keys;
            _desktopAlertManager = desktopAlertManager;
        }

        public KeysPanel<ListViewModel<ElementSortingField>> Keys { get; }

        public override void Dispose()
        {
            _desktopAlertManager.CloseRefreshListAlert();
            Keys.Dispose();
            base.Dispose();
        }
    }
}
