/*
 * Carries a system context and a remote PD list item type to a command that shows expandable
 * elements; both are unchecked get/set properties.
 */
using Interfaces.Commands;
using Interfaces.Services;
using Types.ElectronicProducts.RemotePDList;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowExpandElements : ICmdParamsShowExpandElements
    {
        #region Members

        private RemotePDListItemType _Type;

        #endregion

        public ISystemContext SystemContext { get; set; }

        public RemotePDListItemType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
