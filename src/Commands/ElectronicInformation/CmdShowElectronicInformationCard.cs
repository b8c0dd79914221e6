/*
 * Command that opens an electronic-information card for the port in its parameter. A RemotePD port
 * gets a separate remote card; every other port gets the standard card.
 */
using System;
using System.Windows.Input;

using Commands.Base;
using Commands.CmdParameters.ElectronicInformation;

namespace Commands.ElectronicInformation
{
    public class CmdShowElectronicInformationCard : CmdBase, ICommand
    {
        public CmdShowElectronicInformationCard()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// Only null is rejected. A non-null parameter of another type passes here and then throws
        /// InvalidCastException in OnExecute.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            var param = (CmdParamsShowElectronicInformation)parameter;

            // Example: Port RemotePD calls ShowElectronicInformationRemotePDCard; any other port
            // value calls ShowElectronicInformationCard.
            if (param.Port == CLIQAPI.Types.Communication.CLIQAPIPDPort.RemotePD)
            {
                ActionManager.ElectronicInformationActions.ShowElectronicInformationRemotePDCard(param.Port);
            }
            else
            {
                ActionManager.ElectronicInformationActions.ShowElectronicInformationCard(param.Port);
            }
        }
    }
}
