/*
 * Validates the data from the system-creation card, then starts creating the system with its
 * customer and ID card number. For most installation types the only requirements are a parameter
 * and a system. Express and Factory installations also require a customer, and each customer field
 * that the installation-rights service marks as mandatory must be filled. OnExecute reruns the
 * same validation before handing off to the systems actions.
 */
using Commands.CmdParameters.Systems;
using Interfaces.Services.Functionality;
using System;
using System.Windows.Input;
using Types.General;

namespace Commands.Systems
{
    public class CmdCreateSystemAndCloseCard : Base.CmdBase, ICommand
    {
        #region Attributes
        /// <summary>
        /// Fetched once in the constructor, so the mandatory-field rules read here come from the
        /// service instance present when the command was built.
        /// </summary>
        private IInstallationRightsService FunctionalityService;
        #endregion

        #region Constructors
        public CmdCreateSystemAndCloseCard()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
            FunctionalityService = ServiceManager.GetService<IInstallationRightsService>();
        }
        #endregion

        #region Commands
        public bool OnCanExecute(object parameter)
        {
            CmdParamsCreateSystemAndCloseCard cmdParamsCreateSystemAndCloseCard =
                (CmdParamsCreateSystemAndCloseCard)parameter;

            if (cmdParamsCreateSystemAndCloseCard == null)
                return false;

            if (cmdParamsCreateSystemAndCloseCard.System == null)
                return false;

            // The customer rules below apply only to Express or Factory installations. Any other
            // type returns true as soon as a system is present.
            if (ApplicationContextService.Installation.InstallationType.IsExpress() || ApplicationContextService.Installation.InstallationType.IsFactory())
            {
                // A field fails only when it is flagged mandatory and is null or empty. For
                // example, with IsEmailMandatory false an empty Email passes, and with it true
                // both null and "" fail.
                if (FunctionalityService.System.IsCustomerNumberMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.System.CustomerNumber))
                {
                    return false;
                }

                // A missing customer is rejected only inside this branch; outside it the customer
                // may be null.
                if (cmdParamsCreateSystemAndCloseCard.Customer == null)
                    return false;

                if (FunctionalityService.Customer.IsEmailMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Email))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsMobilePhoneMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.MobilePhone))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsAddress1Mandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.Address1))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsAddress2Mandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.Address2))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsCityMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.City))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsCountryMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.Country))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsStateMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.State))
                {
                    return false;
                }

                if (FunctionalityService.Customer.IsZipCodeMandatory
                    && string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.Address.ZipCode))
                {
                    return false;
                }

                // DisplayName is required in this branch whatever the rights service flags say.
                if (string.IsNullOrEmpty(cmdParamsCreateSystemAndCloseCard.Customer.DisplayName))
                {
                    return false;
                }
            }

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            CmdParamsCreateSystemAndCloseCard cmdParamsCreateSystemAndCloseCard =
                (CmdParamsCreateSystemAndCloseCard)parameter;

            // Passes the system, the customer and IDCardNo as they are. For installations other
            // than Express and Factory the customer here may be null.
            ActionManager.SystemsActions.CreateSystemAsync(
                cmdParamsCreateSystemAndCloseCard.System, cmdParamsCreateSystemAndCloseCard.Customer,
                cmdParamsCreateSystemAndCloseCard.IDCardNo);
        }
        #endregion
    }
}
