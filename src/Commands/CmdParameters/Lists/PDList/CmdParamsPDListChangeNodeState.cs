using Interfaces.Commands;
using Interfaces.UI.PDList;

namespace Commands.CmdParameters.Lists.PDList
{
    /// <summary>
    /// Names the PD list and the node whose state is toggled.
    /// </summary>
    public class CmdParamsPDListChangeNodeState : ICmdParamsPDListChangeNodeState
    {
        /// <summary>
        /// Needed because the item alone does not give the other selected entries.
        /// </summary>
        private IPDListItems _List;
        private IPDListItem _PDListItem;

        // ************************************************************************
        /// <summary>
        /// The PD list is needed for retrieving the selected PD list item objects.
        /// </summary>
        public IPDListItems List
        {
            get { return _List; }
            set { _List = value; }
        }

        /// <summary>
        /// The PD list item which is toggled.
        /// </summary>
        public IPDListItem PDListItem
        {
            get { return _PDListItem; }
            set { _PDListItem = value; }
        }
    }
}
