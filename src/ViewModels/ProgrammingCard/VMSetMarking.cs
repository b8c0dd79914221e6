using Commands.CmdParameters.Programming;
using Commands.Programming;
using Interfaces.Managers;
using ParametersManager.Parameters.Programming;
using Types.Dialogs;
using ViewModels.Base;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// View model of the window where the marking of an element to program is typed: the element
    /// type comes from the marking parameter when the window is made, and the set marking command
    /// checks the typed marking on OK, or passes Skip on without one.
    /// </summary>
    public class VMSetMarking : VMBase
    {
        public VMSetMarking(IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ShowProgrammingMarkingParameter>())
            {
                var elementType = parameterManager.GetParameter<ShowProgrammingMarkingParameter>().ProgrammingElementType;
                CmdParamsSetMarkingOK.ProgrammingElementType = elementType;
                CmdParamsSetMarkingSkip.ProgrammingElementType = elementType;
            }
        }

        public string Marking
        {
            get => CmdParamsSetMarkingOK.Marking;
            set
            {
                CmdParamsSetMarkingOK.Marking = value;
                Changed(nameof(Marking));
            }
        }

        public CmdSetMarking CmdSetMarking { get; } = new CmdSetMarking();

        public CmdParamsSetMarking CmdParamsSetMarkingOK { get; } = new CmdParamsSetMarking { Result = MessageDialogButtonType.OK };

        public CmdParamsSetMarking CmdParamsSetMarkingSkip { get; } = new CmdParamsSetMarking { Result = MessageDialogButtonType.SKIP };
    }
}
