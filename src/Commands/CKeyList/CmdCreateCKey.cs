/*
 * Command that starts creating a C-key of the type given in CmdParamsCreateCKey. The constructor
 * hands OnCanExecute and OnExecute to the base as its delegates. OnExecute repeats the check
 * itself, then picks one of three create calls on the C-key actions of the parameters' system
 * context. A master C-key is allowed even on an imported system; the other types only on systems
 * that are not imported.
 */
namespace Commands.CKeyList
{
    using Base;
    using CmdParameters.Lists.CKeyList;
    using System;
    using Types.General;
    using Types.Services.Users.UserRights;
    using Types.Entities.Systems;

    /// <summary>
    /// Defines the <see cref="CmdCreateCKey" />
    /// </summary>
    public class CmdCreateCKey : CmdBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdCreateCKey"/> class.
        /// </summary>
        public CmdCreateCKey()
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
            if (parameter is CmdParamsCreateCKey cmdParameters)
            {
                // A missing SystemContext makes the ?? give true, so the left side is false and
                // only a MasterCKey request passes. Example: an imported system with Type CKey
                // gives false, and the same system with MasterCKey gives true.
                return !(cmdParameters.SystemContext?.System.IsImported ?? true) || (cmdParameters.Type == CKeyType.MasterCKey);
            }

            return false;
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

            var cmdParameters = (CmdParamsCreateCKey)parameter;
            // The three tests are separate ifs, so a type that matches none of them does nothing.
            // The create calls are not awaited, so OnExecute returns before creation finishes.
            if (cmdParameters.Type == CKeyType.CKey)
            {
                ActionManager.SystemActions(cmdParameters.SystemContext).CKeysActions.CreateNormalCKeyAsync();
            }
            if (cmdParameters.Type == CKeyType.MasterCKey)
            {
                ActionManager.SystemActions(cmdParameters.SystemContext).CKeysActions.CreateMasterCKeyAsync();
            }
            if (cmdParameters.Type == CKeyType.SubMasterCKey)
            {
                ActionManager.SystemActions(cmdParameters.SystemContext).CKeysActions.CreateSubMasterCKeyAsync();
            }
        }
    }
}
