using System.Collections.ObjectModel;
using Interfaces.UI.ElectronicProducts.Bootloaders;

namespace Commands.CmdParameters.ElectronicProducts.Bootloaders
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCloneBootloader
    {
        /// <summary>
        /// This takes a collection, so several bootloaders can be cloned at once. The collection is
        /// held by reference.
        /// </summary>
        private ObservableCollection<object> _SelectedBootloaders;
        private IBootloaderListItems _List;

        /// <summary>
        /// List of bootloaders
        /// </summary>
        /// <remarks>May be null!!!</remarks>
        public IBootloaderListItems List
        {
            get => _List;
            set => _List = value;
        }

        /// <summary>
        /// The bootloaders to clone
        /// </summary>
        public ObservableCollection<object> SelectedBootloaders
        {
            get => _SelectedBootloaders;
            set => _SelectedBootloaders = value;
        }
    }
}
