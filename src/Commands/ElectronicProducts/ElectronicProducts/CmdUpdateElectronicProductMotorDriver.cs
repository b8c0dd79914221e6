using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Entities.ElectronicProducts;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Update the motor driver of an ElectronicProduct.
    /// </summary>
    public class CmdUpdateElectronicProductMotorDriver : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdUpdateElectronicProductMotorDriver()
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
            short newValue = (short)cmdParameters.NewValue;
            // Both values must be boxed shorts; any other boxed type throws on unboxing.
            short oldValue = (short)cmdParameters.OldValue;

            // Modify the value.
            ActionManager.ElectronicProductActions.SetElectronicProductMotorDriver((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, oldValue, newValue);
        }

        #endregion
    }
}
