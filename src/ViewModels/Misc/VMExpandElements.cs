using Commands.CmdParameters.Systems;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using ParametersManager.Parameters.RemotePD;
using ParametersManager.Parameters.Systems;
using Types.Views;
using ViewModels.Base;

namespace ViewModels.Misc
{
    /// <summary>
    /// View model of the card that adds a range of elements to the active system: how many, and
    /// for keys whether they are CLIQ Connect ones. What is added is what the opener names: the
    /// remote PDs of the kind its parameter gives, the keys of the key group its parameter gives,
    /// else the C keys of the C key list or the key groups of the key list shown. The parameter
    /// read is taken away, so that the next opener names its own.
    /// </summary>
    public class VMExpandElements : VMBase
    {
        public VMExpandElements(IClassFactory classFactory, IParameterManager parameterManager)
        {
            var context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            CmdParamsExpandElements = new CmdParamsExpandElements { Quantity = 1, SystemContext = context.Systems.OpenedSystems.ActiveSystem };
            if (parameterManager.ExistsParameter<ShowExpandRemotePDElementsCardParameter>())
            {
                var remotePDs = parameterManager.GetParameter<ShowExpandRemotePDElementsCardParameter>();
                parameterManager.DeleteParameter(remotePDs);
                CmdParamsExpandElements.Element = "RemotePD";
                CmdParamsExpandElements.ElementType = remotePDs.Type;
            }
            else if (parameterManager.ExistsParameter<ShowExpandElementsCardParameter>())
            {
                var elements = parameterManager.GetParameter<ShowExpandElementsCardParameter>();
                parameterManager.DeleteParameter(elements);
                CmdParamsExpandElements.Element = elements.Element;
                CmdParamsExpandElements.IdKeyGroup = elements.IDKeyGroup;
            }
            else if (context.AdminTool.ActiveFrame == FrameType.KeyRegistry)
            {
                CmdParamsExpandElements.Element = "C-Key";
            }
            else if (context.AdminTool.ActiveFrame == FrameType.KeyList)
            {
                CmdParamsExpandElements.Element = "KeyGroup";
            }

            CmdExpandElements = classFactory.Commands.ResolveCommand<CmdExpandElements>();
        }

        public CmdExpandElements CmdExpandElements { get; }

        public CmdParamsExpandElements CmdParamsExpandElements { get; }
    }
}
