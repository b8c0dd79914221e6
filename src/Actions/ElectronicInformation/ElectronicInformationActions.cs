using System;
using System.Threading.Tasks;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.Diagnostics;
using ExceptionUtils;
using Interfaces.Actions.ElectronicInformation;
using Interfaces.ClassFactory;
using Interfaces.Services;
using MessagesManager.Messages.ViewManager;
using ParametersManager.Parameters.ElectronicInformation;
using Types.Views;

namespace Actions.ElectronicInformation
{
    /// <summary>
    /// Shows what the element on a port of the programming device reports about itself, and
    /// writes its diagnostics report.
    /// </summary>
    public class ElectronicInformationActions : ActionBase, IElectronicInformationActions
    {
        private readonly IClassFactory _classFactory;

        public ElectronicInformationActions(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        public void ShowElectronicInformationSelectPort()
        {
            _classFactory.Managers.MessageManager().Send(new OpenViewMessage(ViewType.ElectronicInformationPortSelection));
        }

        /// <summary>
        /// The card shows the identity read from the element on the port when it is asked for. A
        /// read that fails, as with no device on the port, is shown as the programming cards show
        /// a device error, and no card opens.
        /// </summary>
        public void ShowElectronicInformationCard(CLIQAPIPDPort port)
        {
            CLIQAPIElementIdentityExtended identity;
            try
            {
                identity = _classFactory.Managers.ServiceManager().GetService<ICLIQAPIService>().GetElementCLIQAPIElementIdentityExtended(port);
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
                return;
            }

            _classFactory.Managers.ParameterManager().AddParameter(new ShowElectronicInformationParameter(identity, port));
            _classFactory.Managers.MessageManager().Send(new OpenViewMessage(ViewType.ElectronicInformationCard));
        }

        public void ShowElectronicInformationRemotePDCard(CLIQAPIPDPort port) => ShowElectronicInformationCard(port);

        /// <summary>
        /// A report that cannot be read or shown, as with no element on the port, is shown as the
        /// card's read shows a device error.
        /// </summary>
        public async Task GenerateDiagnosticReportAsync(CLIQAPIPDPort port)
        {
            try
            {
                await _classFactory.CreateDiagnosticReport().GenerateAsync(port);
            }
            catch (Exception exception)
            {
                GeneralExceptionUtilsFacade.HandleGeneralExceptions(exception);
            }
        }
    }
}
