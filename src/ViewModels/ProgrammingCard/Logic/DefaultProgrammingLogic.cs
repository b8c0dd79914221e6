/*
 * Builds the programmable element for each kind of item the programming card can write and hands
 * it to the shared UI programming steps, which run the sequence. Each method reads the card view
 * model's current ElementID, Item, Marking or dynamic-key flag at call time, so the card must hold
 * the right selection before a Program method is called. The AA key service is used as passed in,
 * while the other services come from factory delegates invoked per call. Nothing here catches
 * exceptions, so failures from the services or the steps propagate to the caller.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Services;
using Types.General;
using Types.Programming;
using ViewModels.ProgrammingCard.Logic.ProgrammableElements;

namespace ViewModels.ProgrammingCard.Logic
{
    internal class DefaultProgrammingLogic : IProgrammingLogic
    {
        private readonly IAAKeysService _aaKeysService;
        /// <summary>
        /// Factory delegates: they are invoked when an element is built, not stored as service
        /// instances.
        /// </summary>
        private readonly Func<ICKeysService> _cKeysService;
        private readonly Func<IRemotePDsService> _remotePDsService;
        private readonly VMSimpleProgrammingCard _vmSimpleProgrammingCard;
        private readonly Func<ICylindersService> _cylindersService;
        private readonly Func<IElectronicKeysService> _electronicKeysService;
        private readonly UiProgrammingSteps _uiProgrammingSteps;

        public DefaultProgrammingLogic(IAAKeysService aaKeysService, Func<ICKeysService> cKeysService, Func<IRemotePDsService> remotePDsService, VMSimpleProgrammingCard vmSimpleProgrammingCard, Func<IElectronicKeysService> electronicKeysService, Func<ICylindersService> cylindersService, UiProgrammingSteps uiProgrammingSteps)
        {
            _aaKeysService = aaKeysService;
            _cKeysService = cKeysService;
            _remotePDsService = remotePDsService;
            _vmSimpleProgrammingCard = vmSimpleProgrammingCard;
            _electronicKeysService = electronicKeysService;
            _cylindersService = cylindersService;
            _uiProgrammingSteps = uiProgrammingSteps;
        }

        public async Task ProgramReplacementAAKey()
        {
            ProgrammableReplacementAAKey programable = new ProgrammableReplacementAAKey(_aaKeysService);
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramReplacementAAKeyForPaperKeys()
        {
            // This path needs Item to hold an AACompanyCode; otherwise the cast throws
            // InvalidCastException.
            ProgrammableReplacementForPaperKeys programable = new ProgrammableReplacementForPaperKeys((AACompanyCode)_vmSimpleProgrammingCard.Item, _aaKeysService);
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramAAKey()
        {
            ProgrammableAAKey programable = new ProgrammableAAKey(_vmSimpleProgrammingCard.ElementID, _aaKeysService);
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramRKey()
        {
            ProgrammableRKey programable = new ProgrammableRKey(_vmSimpleProgrammingCard.ElementID, _aaKeysService);
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramElectronicKey()
        {
            // Item is cast to an electronic key, and the RemoveFullAccessForDynamicKeys value is
            // read here and fixed for this element.
            ProgrammableKey programable = new ProgrammableKey((Interfaces.Entities.Systems.IElectronicKey)_vmSimpleProgrammingCard.Item, _vmSimpleProgrammingCard.RemoveFullAccessForDynamicKeys, _electronicKeysService());
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramCylinder()
        {
            // The cylinder is looked up by ElementID, and Item must hold a
            // ProgrammingCylinderSide; the service delegate is invoked once for the lookup and
            // once more for the element.
            ProgrammableCylinder programable = new ProgrammableCylinder(_cylindersService().GetCylinderByID(_vmSimpleProgrammingCard.ElementID),(ProgrammingCylinderSide)_vmSimpleProgrammingCard.Item, _cylindersService());
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramCKey()
        {
            // The marking comes from the C key held in Item, while the ID comes from ElementID.
            ProgrammableCKey programable = new ProgrammableCKey(((Interfaces.Entities.Systems.ICKey)_vmSimpleProgrammingCard.Item).Marking,_vmSimpleProgrammingCard.ElementID, _cKeysService());
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }

        public async Task ProgramRemotePD()
        {
            // For remote PDs the marking comes from the card's own Marking property.
            ProgrammableRemotePd programable = new ProgrammableRemotePd(_vmSimpleProgrammingCard.Marking,_vmSimpleProgrammingCard.ElementID, _remotePDsService());
            await _uiProgrammingSteps.ExecuteProgrammingSteps(programable);
        }
    }
}
