using System;
using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Enumerations;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Types.Views;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames
{
    /// <summary>
    /// The system search list: the systems of the installation, and the command that opens the
    /// selected one.
    /// </summary>
    public class VMFSystemList : VMLanguage
    {
        public VMFSystemList(IClassFactory classFactory, ListViewModel<SystemSortingField> list, IArrangeableDataSource<ArrangementData<SystemSortingField>> systemsSource, ISystemsTransceiverDispatcher systemsDispatcher)
        {
            List = list;
            List.DataSource.SelectedItemChanged += OnSelectedItemChanged;
            OnSelectedItemChanged(this, EventArgs.Empty);
        }

        public ListViewModel<SystemSortingField> List { get; }

        public CmdOpenSystem CmdOpenSystem { get; } = new CmdOpenSystem();

        public CmdParamsOpenSystem CmdParamsOpenSystem { get; } = new CmdParamsOpenSystem { CurrentFrameType = FrameType.System_SearchSystem };

        public override void Dispose()
        {
            List.DataSource.SelectedItemChanged -= OnSelectedItemChanged;
            List.Dispose();
            base.Dispose();
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            CmdParamsOpenSystem.SelectedSystem = (List.DataSource.SelectedItem as SystemListItemViewModel)?.System;
        }
    }
}
