using Commands.Base;
using System;
using System.Windows.Input;
using Commands.CmdParameters.Fields;
using IoCContainer;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.Services.ApplicationContext;
using Types.Services.Users.UserRights;

namespace Commands.CKeyList
{
    /// <summary>
    /// Defines the <see cref="CmdUpdateCKeyField" />
    /// </summary>
    public class CmdUpdateCKeyField : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdUpdateCKeyField"/> class.
        /// </summary>
        public CmdUpdateCKeyField()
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
            ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            if (cmdParameters == null)
            {
                return false;
            }

            if (cmdParameters.ID == string.Empty)
            {
                return false;
            }

            if (cmdParameters.IDField <= 0)
            {
                return false;
            }

            if (cmdParameters.NewValue == cmdParameters.OldValue)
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

            ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            // The part before ';' is the entity id that was shown. Example: "7;3" gives 7.
            int slashIndex = cmdParameters.ID.IndexOf(";");
            int shownIdComputer = int.Parse(cmdParameters.ID.Substring(0, slashIndex));

            // This is a quick fix to ensure it does not set for, for example, wrong computer when there are two with different keys but same value in one field

            if (((ICKey)cmdParameters.Entity).ID != shownIdComputer)
            {
                return;
            }

            // The old value is passed along with the new one. The call is not awaited.
            ActionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CKeysActions.SetCKeyFieldAsync((ICKey)cmdParameters.Entity, shownIdComputer, cmdParameters.IDField, cmdParameters.OldValue, cmdParameters.NewValue);
        }
    }
}
