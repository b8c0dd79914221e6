/*
 * Command that creates a new electronic key in the system of the given context, with the kind of
 * key chosen by the system type. Standard CLIQ and local manager systems create a CWM key in the
 * key group from the parameters. CLIQ Go systems create a CLIQ Go key without a key group.
 * CanExecuteMethod blocks null parameters, missing contexts and imported systems, and
 * ExecuteMethod rechecks it before reading any value it relies on.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using System;
using System.Windows.Input;
using Types.General;
using Types.Services.Users.UserRights;
using Interfaces.Actions.SystemActions;
using Interfaces.Services.ApplicationContext;
using Types.Entities.Systems;

namespace Commands.KeyList
{
    /// <summary>
    /// Defines the <see cref="CmdCreateNewKey" />
    /// </summary>
    public class CmdCreateNewKey : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdCreateNewKey"/> class.
        /// </summary>
        public CmdCreateNewKey()
        {
            _CanExecuteMethod = CanExecuteMethod;
            _ExecuteMethod = ExecuteMethod;
        }

        /// <summary>
        /// The CanExecuteMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool CanExecuteMethod(object parameter)
        {
            // A null parameter returns false here, before the cast below.
            if(parameter == null)
            {
                return false;
            }

            // A non-null object of another type makes this cast throw rather than return false.
            var cmdParameters = (CmdParamsCreateNewKey)parameter;

            // A missing context makes the ?? give true, so imported systems and absent contexts
            // both disable the command. Past this point SystemContext is known to be non-null.
            if (cmdParameters.SystemContext?.System.IsImported ?? true)
            {
                return false;
            }
            
            // Standard CLIQ (CWM) and local manager systems need a key group, because Execute reads
            // KeyGroupId.Value.
            if(cmdParameters.SystemContext.System.SystemType == SystemType.StandardCLIQ || cmdParameters.SystemContext.System.SystemType == SystemType.LocalManager)
            {
                return cmdParameters.KeyGroupId.HasValue;
            }

            // CLIQ Go systems can always create a key.
            if(cmdParameters.SystemContext.System.SystemType == SystemType.CLIQGo)
            {
                return true;
            }

            if(cmdParameters.SystemContext.System.SystemType != SystemType.CLIQGo && cmdParameters.SystemContext.System.SystemType != SystemType.StandardCLIQ && cmdParameters.SystemContext.System.SystemType != SystemType.LocalManager)
            {
                return false;
            }

            if(cmdParameters.SystemContext.System.SystemType != SystemType.CLIQGo && cmdParameters.SystemContext.System.SystemType != SystemType.StandardCLIQ)
            {
                return true;
            }

            if (cmdParameters.SystemContext.System.SystemType == SystemType.StandardCLIQ || cmdParameters.SystemContext.System.SystemType == SystemType.LocalManager)
            {
                return false;
            }

            if(cmdParameters.SystemContext.System.SystemType != SystemType.StandardCLIQ || cmdParameters.SystemContext.System.SystemType == SystemType.LocalManager)
            {
                if (cmdParameters.KeyListItemTypeToCreate == Types.KeyList.KeyListItemType.Key || cmdParameters.KeyListItemTypeToCreate == Types.KeyList.KeyListItemType.CLIQRemoteElectronicKey)
                {
                    return true;
                }
            }
            else
            {
                if (cmdParameters.KeyListItemTypeToCreate == Types.KeyList.KeyListItemType.CLIQRemoteElectronicKey || cmdParameters.KeyListItemTypeToCreate == Types.KeyList.KeyListItemType.Key)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The ExecuteMethod
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void ExecuteMethod(object parameter)
        {
            // The recheck keeps KeyGroupId.Value from being read for a standard CLIQ or local
            // manager system that has no key group.
            if (!CanExecuteMethod(parameter))
            {
                return;
            }

            var cmdParameters = (CmdParamsCreateNewKey)parameter;

            // The actions come from the same context whose system type drives the switch, so the
            // key is created in that system.
            IElectronicKeysActions electronicKeysActions = ActionManager.SystemActions(cmdParameters.SystemContext).ElectronicKeysActions;

            // Dispatch uses the system type of the parameters' context, which also supplies the
            // actions. Any type other than the three listed throws.
            switch (cmdParameters.SystemContext.System.SystemType)
            {
                case SystemType.StandardCLIQ:
                case SystemType.LocalManager:
                    {
                        // CanExecuteMethod has already required KeyGroupId.HasValue for these two
                        // system types. Example: a local manager system with KeyGroupId 5 creates
                        // a CWM key in group 5.
                        electronicKeysActions.CreateCWMElectronicKey(cmdParameters.KeyGroupId.Value);
                    }
                    break;
                case SystemType.CLIQGo:
                    {
                        // No key group is passed, so any KeyGroupId in the parameters is ignored
                        // for CLIQ Go.
                        electronicKeysActions.CreateCLIQGoElectronicKey();
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
