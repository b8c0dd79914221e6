/*
 * Command that shows a contact information card for a person through the person actions.
 * OnCanExecute accepts only CmdParamsShowContactInfo, and in bottom-dialog mode it limits how many
 * contact items may be shown, with the limit set by the kind of user card. OnExecute rechecks this
 * and passes the items, person type, mode, database flag and Guid to ShowContactInfoCard.
 */
namespace Commands.ContactInfo
{
    using Base;
    using CmdParameters.ContactInfo;
    using System;
    using System.Linq;
    using System.Windows.Input;
    using Types.General;

    /// <summary>
    /// Defines the <see cref="CmdShowContactInfo" />
    /// </summary>
    public class CmdShowContactInfo : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdShowContactInfo"/> class.
        /// </summary>
        public CmdShowContactInfo()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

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

            if (!(parameter is CmdParamsShowContactInfo))
            {
                return false;
            }

            var cmdParameters = (CmdParamsShowContactInfo)parameter;

            // The item limit holds only in BottomDialog mode: a bottom-dialog user card allows at
            // most 8 items and a message-dialog user card at most 9. Example: BottomDialog mode
            // with a MessageDialog card and 9 items returns true, and 10 items returns false. Any
            // other mode, any other card type, or a null list passes.
            if (cmdParameters.Mode == UIBehaviour.BottomDialog)
            {
                if (cmdParameters.ContactInformation != null && cmdParameters.UserCardType == UIBehaviour.BottomDialog)
                {
                    // Count() is the LINQ extension, which may enumerate the whole sequence to
                    // count it.
                    if (cmdParameters.ContactInformation.Count() > 8)
                    {
                        return false;
                    }
                }
                else if (cmdParameters.ContactInformation != null && cmdParameters.UserCardType == UIBehaviour.MessageDialog)
                {
                    if (cmdParameters.ContactInformation.Count() > 9)
                    {
                        return false;
                    }
                }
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

            var cmdParameters = (CmdParamsShowContactInfo)parameter;

            ActionManager.PersonActions.ShowContactInfoCard(cmdParameters.GetContactInfo<Interfaces.Entities.Misc.ContactInformation.IContactInformationItem>(), cmdParameters.PersonType, cmdParameters.Mode, cmdParameters.SaveToDB, cmdParameters.Guid);
        }
    }
}
