/*
 * Command that validates an entity-field request and parses the two integers packed in its ID. It
 * then runs a long empty counting loop on the calling thread before returning.
 */
using System;
using System.Windows.Input;

using Commands.CmdParameters.Fields;

using Interfaces.Commands;

using Commands.Base;

namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdGetBootloaderField : CmdBase, ICommand
    {
        public CmdGetBootloaderField()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// The direct cast makes a parameter of another type throw InvalidCastException, while null
        /// returns false. An empty ID or an IDField of zero or less is rejected.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            var param = (CmdParamsGetEntityField)parameter;
            if (param == null)
            {
                return false;
            }
            if (param.ID == string.Empty)
            {
                return false;
            }
            if (param.IDField <= 0)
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
            var param = (CmdParamsGetEntityField)parameter;
            var actionManager = IoCContainer.IoC.Resolve<Interfaces.Actions.IActionManager>();
            // ID is expected as two integers joined by ';': "12;3" gives idEP 12 and idRow 3.
            // Without ';' IndexOf returns -1 and Substring throws; non-numeric parts make
            // int.Parse throw FormatException.
            var indexSlash = param.ID.IndexOf(";");
            var idEP = int.Parse(param.ID.Substring(0, indexSlash));
            var idRow = int.Parse(param.ID.Substring(indexSlash + 1, param.ID.Length - (indexSlash + 1)));

            ElapseTime();
        }

        /// <summary>
        /// Counts from 0 to 99,999,999 with an empty body, which is 100,000,000 iterations on the
        /// caller's thread.
        /// </summary>
        private void ElapseTime()
        {
            for (long i = 0; i <= 99999999; ++i)
            {
            }
        }

    }
}
