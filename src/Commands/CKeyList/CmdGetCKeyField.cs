namespace Commands.CKeyList
{
    using Base;
    using CmdParameters.Fields;
    using IoCContainer;
    using Interfaces.Actions;
    using Interfaces.Commands;
    using Messages.CKeyList;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Defines the <see cref="CmdGetCKeyField" />
    /// </summary>
    public class CmdGetCKeyField : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdGetCKeyField"/> class.
        /// </summary>
        public CmdGetCKeyField()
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
            ICmdParamsGetEntityField cmdParameters = (CmdParamsGetEntityField)parameter;

            if (cmdParameters == null)
            {
                return false;
            }

            // Only the empty string is rejected; a null ID passes this check.
            if (cmdParameters.ID == string.Empty)
            {
                return false;
            }

            if (cmdParameters.IDField <= 0)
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

            ICmdParamsGetEntityField cmdParameters = (CmdParamsGetEntityField)parameter;

            IActionManager actionManager = IoC.Resolve<IActionManager>();

            // The ID holds three numbers separated by ';'. Example: "1;8;11" gives key1 = 1,
            // key2 = 8 and key3 = 11.
            string[] keys = cmdParameters.ID.Split(';');

            int key1 = int.Parse(keys[0]);

            int key2 = int.Parse(keys[1]);

            int key3 = int.Parse(keys[2]);

            var fieldResult = actionManager.SystemActions(ApplicationContextService.Systems.OpenedSystems.ActiveSystem).CKeysActions.GetCKeyField(key1, key2, key3, cmdParameters.IDField);

            // The field value is returned through a message, not as a return value.
            MessageManager.Process(new CKeyGetFieldMessage(fieldResult));

            // ElapseTime spins 100,000,000 iterations on the calling thread before returning.
            ElapseTime();
        }

        /// <summary>
        /// The ElapseTime
        /// </summary>
        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999; i++)
            {
            }
        }
    }
}
