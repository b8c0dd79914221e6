using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Entities.ElectronicProducts;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Update an ElectronicProductKeyFirmwareDataSettings field.
    /// </summary>
    public class CmdUpdateElectronicProductKeyFirmwareDataSettingsField : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdUpdateElectronicProductKeyFirmwareDataSettingsField()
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
            // ID has the form "a;b"; only the part after the first ';' is kept as the product ID,
            // for example "4;17" gives 17.
            Int32.Parse(cmdParameters.ID.Substring(0, separatorIndex));
            Int32 ElectronicProductID = Int32.Parse(cmdParameters.ID.Substring(separatorIndex + 1, cmdParameters.ID.Length - (separatorIndex + 1)));

            // UID.
            if (cmdParameters.IDField == 1)
            {
                try
                {
                    // UID is saved only when the text parses to 0 through 255; text that fails to
                    // parse is caught below and nothing is saved.
                    if (int.Parse((string)cmdParameters.NewValue) >= byte.MinValue && int.Parse((string)cmdParameters.NewValue) <= byte.MaxValue)
                    {
                        ActionManager.ElectronicProductActions.SetElectronicProductKeyFirmwareDataSettingsField((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, cmdParameters.OldValue, cmdParameters.NewValue);
                    }
                }
                catch
                {
                }
            }

            // Max. group size.
            // Min. group size.
            else if (cmdParameters.IDField == 2 || cmdParameters.IDField == 3)
            {
                try
                {
                    // Group sizes are saved only from 0 through 32767, the positive range of a
                    // signed 16-bit value.
                    if (int.Parse((string)cmdParameters.NewValue) >= ushort.MinValue && int.Parse((string)cmdParameters.NewValue) <= short.MaxValue)
                    {
                        ActionManager.ElectronicProductActions.SetElectronicProductKeyFirmwareDataSettingsField((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, cmdParameters.OldValue, cmdParameters.NewValue);
                    }
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
