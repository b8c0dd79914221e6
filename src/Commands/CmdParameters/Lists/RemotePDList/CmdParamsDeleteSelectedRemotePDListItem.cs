using Interfaces.Services;


namespace Commands.CmdParameters.Lists.RemotePDList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsDeleteSelectedRemotePDListItem
    {
        /// <summary>
        /// The item is typed object and is not validated. Both fields start null.
        /// </summary>
        private ISystemContext _SystemContext;
        private object _SelectedItem;
        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsDeleteSelectedRemotePDListItem() { }

        /// <summary>
        /// System Context
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }

        /// <summary>
        /// Selected remote PD list item to delete
        /// </summary>
        public object SelectedItem
        {
            get => _SelectedItem;
            set => _SelectedItem = value;
        }

    }
}
