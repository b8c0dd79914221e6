/*
 * Command that writes one edited bootloader field through the bootloader actions. The check
 * rejects missing IDs, non-positive field IDs, empty values for fields 4 to 6, and edits that
 * leave the value unchanged. Execution splits the two integers from the ID and passes them, with
 * the entity and both values, to SetBootloaderField.
 */
using System.Windows.Input;

using Commands.Base;
using Commands.CmdParameters.Fields;

using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;


namespace Commands.ElectronicProducts.Bootloaders
{
    public class CmdUpdateBootloaderField : CmdBase, ICommand
    {
        public CmdUpdateBootloaderField()
        {
            _CanExecuteMethod = new System.Predicate<object>(OnCanExecute);
            _ExecuteMethod = new System.Action<object>(OnExecute);
        }

        /// <summary>
        /// The direct cast makes a parameter of another type throw InvalidCastException, while null
        /// returns false.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            var param = (CmdParamsUpdateEntityField)parameter;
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
            var idField = param.IDField;
            // The following fields are mandatory

            if (idField >= 4 && idField <= 6 && string.IsNullOrEmpty((string)param.NewValue))
            {
                // The field is mandatory
                return false;
            }
            // The first test applies when NewValue is a bool and also unboxes OldValue as bool;
            // the second compares two strings by value. For other types, == on object compares
            // references, so two separately boxed equal numbers count as changed. Example: "abc"
            // against "abc" returns false.
            if (param.NewValue is bool && ((bool)param.NewValue == (bool)param.OldValue)
                ||
                (param.NewValue is string && ((string)param.NewValue == (string)param.OldValue)
                )
                ||
                (param.NewValue == param.OldValue)
                )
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
            var param = (CmdParamsUpdateEntityField)parameter;
            // ID is parsed as "idEP;idRow", so "7;2" gives 7 and 2. A missing ';' or non-numeric
            // part throws.
            var indexSlash = param.ID.IndexOf(";");
            var idEP = int.Parse(param.ID.Substring(0, indexSlash));
            var idRow = int.Parse(param.ID.Substring(indexSlash + 1, param.ID.Length - (indexSlash + 1)));

            ActionManager.BootloadersActions.SetBootloaderField((IBootloader)param.Entity, idEP, idRow, param.IDField, param.OldValue, param.NewValue);
        }
    }
}
