using Interfaces.UI.ElectronicProducts.Bootloaders;
using System.Collections.ObjectModel;

namespace Commands.CmdParameters.Lists.BootloaderList
{
    /// <summary>
    /// Command parameters
    /// </summary>
    public class CmdParamsEnableDisableBootloader
    {
        /// <summary>
        /// Both fields stay null until assigned. The constructor initialises nothing, so an unset
        /// selection is null rather than an empty collection.
        /// </summary>
        private ObservableCollection<object> _SelectedBootloader;
        private IBootloaderListItems _List;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsEnableDisableBootloader()
        { }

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
        /// List of selected bootloader to show or hide
        /// </summary>
        public ObservableCollection<object> SelectedBootloader
        {
            // The collection is stored by reference, so items the view adds or removes later show
            // up here too.
            get => _SelectedBootloader;
            set => _SelectedBootloader = value;
        }
    }
}
