using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Entities.ElectronicProducts;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Update an ElectronicProductOption field.
    /// </summary>
    public class CmdUpdateElectronicProductOptionField : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdUpdateElectronicProductOptionField()
        {
            // Both delegates are handed to CmdBase, which runs them for ICommand.
            _CanExecuteMethod = new Predicate<Object>(OnCanExecute);
            _ExecuteMethod = new Action<Object>(OnExecute);
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Check if can execute this command.
        /// </summary>
        /// <param name="parameter">Command parameter.</param>
        /// <returns>True if it can execute this parameter. False is otherwise.</returns>
        public Boolean OnCanExecute(Object parameter)
        {
            // A parameter of any other type throws here instead of returning false.
            CmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            // Check if the cmd parameters is not null.
            if (cmdParameters == null)
                return false;

            // Check if the ID is not null or empty.
            if (cmdParameters.ID == String.Empty)
                return false;

            // Check if ID is valid.
            if (cmdParameters.IDField <= 0)
                return false;

            // Check if value is a boolean that has changed.
            if (cmdParameters.NewValue is Boolean)
            {
                // OldValue is cast to the same type as NewValue, so both values must be of one
                // type.
                Boolean newValue = (Boolean)cmdParameters.NewValue;
                Boolean oldValue = (Boolean)cmdParameters.OldValue;

                // Check if there is a new value, otherwise return.
                if (newValue.Equals(oldValue))
                    return false;
            }
            else if (cmdParameters.NewValue is String)
            {
                // Strings are compared by content, so text the user retyped unchanged is not saved
                // again.
                String newValue = (String)cmdParameters.NewValue;
                String oldValue = (String)cmdParameters.OldValue;

                // Check if there is a new value, otherwise return.
                if (newValue.Equals(oldValue))
                    return false;
            }
            else // Check if there is a new value, otherwise return.
                if (cmdParameters.NewValue == cmdParameters.OldValue)
                return false;
            // Reached only when ID, IDField and a changed value are all present.
            return true;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void OnExecute(Object parameter)
        {
            // The checks are repeated because OnExecute may be called directly.
            if (!OnCanExecute(parameter))
                return;

            // Get parameters.
            CmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            // Get the electronic product ID from the field ID.
            int separatorIndex = cmdParameters.ID.IndexOf(";");
            // Only the part after the first ';' of ID is kept as the product ID, for example
            // "4;17" gives 17.
            Int32.Parse(cmdParameters.ID.Substring(0, separatorIndex));
            Int32 ElectronicProductID = Int32.Parse(cmdParameters.ID.Substring(separatorIndex + 1, cmdParameters.ID.Length - (separatorIndex + 1)));

            // Get the new Value.
            object newValue = cmdParameters.NewValue;
            object oldValue = cmdParameters.OldValue;

            // Convert the selected ComboBox option to its index.
            if (cmdParameters.IDField == 1 || cmdParameters.IDField == 2)
            {
                // For example "2.53" becomes 2; text that is not in the list becomes null.
                newValue = GetValue(newValue);
                oldValue = GetValue(oldValue);
            }

            if (cmdParameters.IDField == 3)
            {
                try
                {
                    // Field 3 is saved only from 0 through 765; other fields are saved below
                    // without a range check.
                    if ((int.Parse((string)newValue) >= byte.MinValue) && (int.Parse((string)newValue) <= 765))
                    {
                        ActionManager.ElectronicProductActions.SetElectronicProductOptionField((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, oldValue, newValue);
                    }
                }
                catch
                {
                }
            }
            else
                ActionManager.ElectronicProductActions.SetElectronicProductOptionField((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, oldValue, newValue);
        }

        /// <summary>
        /// Turns a listed option text into its position in the list, 0 through 15, or returns null
        /// for any other text.
        /// </summary>
        object GetValue(object val)
        {
            switch ((string)val)
            {
                case "2.44":
                    return 0;
                case "2.48":
                    return 1;
                case "2.53":
                    return 2;
                case "2.57":
                    return 3;
                case "2.61":
                    return 4;
                case "2.65":
                    return 5;
                case "2.69":
                    return 6;
                case "2.73":
                    return 7;
                case "2.78":
                    return 8;
                case "2.82":
                    return 9;
                case "2.86":
                    return 10;
                case "2.90":
                    return 11;
                case "2.94":
                    return 12;
                case "2.99":
                    return 13;
                case "3.02":
                    return 14;
                case "3.06":
                    return 15;
                default:
                    return null;
            }
        }

        #endregion
    }
}
