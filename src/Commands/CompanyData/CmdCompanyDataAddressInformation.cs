namespace Commands.CompanyData
{
    using Base;
    using CmdParameters.General;
    using IoCContainer;
    using Interfaces.Actions;

    /// <summary>
    /// Defines the <see cref="CmdCompanyDataAddressInformation" />
    /// </summary>
    public class CmdCompanyDataAddressInformation : CmdBase
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdCompanyDataAddressInformation"/> class.
        /// </summary>
        public CmdCompanyDataAddressInformation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // Any non-null parameter that is not CmdParamsShowAddrressInfoCard throws
            // InvalidCastException here.
            var cmdParameters = (CmdParamsShowAddrressInfoCard)parameter;

            if (cmdParameters.Address == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            var cmdParameters = (CmdParamsShowAddrressInfoCard)parameter;

            // Address type, mode and system are passed through unchanged to the address card.
            IoC.Resolve<IActionManager>().AddressActions.ShowAddressCard(cmdParameters.GetAddress<Interfaces.Entities.Misc.IAddress>(), cmdParameters.AddressType, cmdParameters.Mode, cmdParameters.System);
        }

        #endregion methods
    }
}
