/*
 * Implements ICmdParamsRemotePDListChangeNodeState by holding one IRemotePDListItemMultiLevel in a
 * field. The field is exposed through a plain get/set property and is null until set.
 */
using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;

namespace Commands.CmdParameters.RemotePD
{
    public class CmdParamsRemotePDListChangeNodeState : ICmdParamsRemotePDListChangeNodeState
    {
        private IRemotePDListItemMultiLevel _RemotePDListItemMultiLevel;

        public IRemotePDListItemMultiLevel RemotePDListItemMultiLevel
        {
            get { return _RemotePDListItemMultiLevel; }
            set { _RemotePDListItemMultiLevel = value; }
        }
    }
}
