using Interfaces.Commands;
using Interfaces.UI.KeyList;

namespace Commands.CmdParameters.Lists.SystemKeyList
{
    /// <summary>
    /// Names the key list and the node whose state is toggled.
    /// </summary>
    public class CmdParamsChangeSystemNodeState : ICmdParamsChangeSystemNodeState
    {
        private IKeyListItems _List;
        private IKeyListItem _Item;

        // ************************************************************************
        /// <summary>
        /// The key list is needed for retrieving the selected key list item objects.
        /// </summary>
        public IKeyListItems List
        {
            // Needed because the item alone does not give the other selected entries.
            get { return _List; }
            set { _List = value; }
        }

        /// <summary>
        /// The key list item which is toggled.
        /// </summary>
        public IKeyListItem KeyListItem
        {
            get { return _Item; }
            set { _Item = value; }
        }
    }
}
