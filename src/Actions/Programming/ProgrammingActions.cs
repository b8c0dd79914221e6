using System.Linq;
using System.Threading.Tasks;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.Others;
using Interfaces.Services.ApplicationContext;
using ParametersManager.Parameters.Programming;
using Types.Views;

namespace Actions.Programming
{
    /// <summary>
    /// The combined programming of the active system: the options card is opened with the number
    /// of each kind of element marked for programming. A CLIQ Go system has keys and cylinders
    /// only; a CWM system also C-keys and remote PDs.
    /// </summary>
    public class ProgrammingActions : ViewActionsBase, IProgrammingActions
    {
        public ProgrammingActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        private IServicesCache ActiveSystemServices => GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem.ServicesCache;

        public Task ShowCLIQGoCombinedProgrammingCard() => ShowCombinedProgrammingCard(false);

        public Task ShowCWMCombinedProgrammingCard() => ShowCombinedProgrammingCard(true);

        /// <summary>
        /// CLIQ Connect elements carry negative ids.
        /// </summary>
        private async Task ShowCombinedProgrammingCard(bool cwm)
        {
            IServicesCache services = ActiveSystemServices;

            var keys = await services.ElectronicKeysService.GetElectronicKeysToProgramAsync();
            int cliqConnectKeys = keys.Count(k => k.IsCliqConnect);
            var cylinderSides = await services.CylindersService.GetCylindersToProgramAsync();
            int cylinders = cylinderSides.Select(s => s.CylinderId).Distinct().Count();

            int cKeys = 0, cliqConnectCKeys = 0, remotePDs = 0;
            if (cwm)
            {
                var cKeyIds = (await services.CKeysService.GetCKeysToProgramAsync()).Keys;
                cKeys = cKeyIds.Count;
                cliqConnectCKeys = cKeyIds.Count(id => id < 0);
                remotePDs = (await services.RemotePDsService.GetRemotePDsToProgramAsync()).Count;
            }

            OpenView(new ProgrammingElementsOptionsParameter(keys.Count > 0, cylinders > 0, cKeys > 0,
                keys.Count, keys.Count - cliqConnectKeys, cliqConnectKeys, cylinders, cylinderSides.Count, cKeys, cKeys - cliqConnectCKeys, cliqConnectCKeys,
                remotePDs > 0, remotePDs, 0, 0), ViewType.ProgrammingOptionsCard);
        }
    }
}
