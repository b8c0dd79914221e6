using Interfaces.Commands;
using Interfaces.Services;


namespace Commands.CmdParameters.Lists.RemotePDList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCreateRemotePDListItem : ICmdParamsCreateRemotePDListItem
    {
        /// <summary>
        /// The item is held as object, and neither field is set by the constructor.
        /// </summary>
        private ISystemContext _SystemContext;
        private object _SelectedItem;
        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsCreateRemotePDListItem()
        {

        }
        /// <summary>
        /// System Context
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        /// <summary>
        /// Selected remote PD list item
        /// </summary>
        public object SelectedItem
        {
            get => _SelectedItem;
            set => _SelectedItem = value;
        }

    }
}
