/*
 * Programs one side of a given cylinder through the cylinder service. Whether to prompt for a
 * marking depends on whether the cylinder's own Marking is null, empty or whitespace. The call
 * passes the cylinder's ID, the chosen side, the marking option and the reprogram flag, and the
 * result is wrapped for the default display that asks to remove the element.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Optional;
using ParametersManager.Parameters.Programming;
using Types.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;

namespace ViewModels.ProgrammingCard.Logic.ProgrammableElements
{
    internal class ProgrammableCylinder : IProgrammableElement
    {
        private readonly ICylinder _cylinder;
        private readonly ProgrammingCylinderSide _cylinderSide;
        private readonly ICylindersService _cylindersService;

        public ProgrammableCylinder(ICylinder cylinder, ProgrammingCylinderSide cylinderSide, ICylindersService cylindersService)
        {
            _cylinder = cylinder;
            _cylinderSide = cylinderSide;
            _cylindersService = cylindersService;
        }

        /// <summary>
        /// Marking is read from the cylinder object each time this property is evaluated, not
        /// captured at construction.
        /// </summary>
        public bool ShouldAskToProvideMarking => string.IsNullOrWhiteSpace(_cylinder.Marking);

        public async Task<IProgrammingResult> CallServiceProgramming(Option<string> marking, bool reprogram)
        {
            Interfaces.Programming.ICylinderSideProgrammingResult result = await _cylindersService.ProgramCylinderSideAsync(_cylinder.ID, _cylinderSide, marking, reprogram);
            return new DefaultProgrammingResult(result, new ProgrammingCardCylinderResultParameter(result));
        }
    }
}
