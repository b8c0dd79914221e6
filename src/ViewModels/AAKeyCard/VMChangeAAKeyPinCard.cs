using Commands.AAKeyList;
using Commands.CmdParameters.AAKeyList;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.AAKeyCard
{
    /// <summary>
    /// View model of the card that changes the PIN of an AA key: the current PIN and the new one
    /// typed twice, and the command that changes it.
    /// </summary>
    public class VMChangeAAKeyPinCard : VMBase
    {
        public VMChangeAAKeyPinCard(IClassFactory classFactory)
        {
            CmdChangeAAKeyPinUsingPin = classFactory.Commands.ResolveCommand<CmdChangeAAKeyPinUsingPin>();
        }

        public CmdChangeAAKeyPinUsingPin CmdChangeAAKeyPinUsingPin { get; }

        public CmdParamsChangeAAKeyPinUsingPin CmdParamsChangeAAKeyPinUsingPin { get; } = new CmdParamsChangeAAKeyPinUsingPin();
    }
}
