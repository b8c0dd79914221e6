using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Entities.ElectronicProducts;
using System;
using System.Windows.Input;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Update an ElectronicProductMotorDriver field.
    /// </summary>
    public class CmdUpdateElectronicProductMotorDriver1Field : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdUpdateElectronicProductMotorDriver1Field()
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

            // Only apply when the product uses this motor driver.
            if (((IElectronicProduct)cmdParameters.Entity).ElectronicProductCylFeatures.MotorInfo.MotorDriver != 1)
                return;

            // Get the new Value.
            object newValue = cmdParameters.NewValue;
            object oldValue = cmdParameters.OldValue;

            // IDField picks the motor field, and each field has its own allowed range; any value
            // that is out of range or does not parse ends the command without saving.
            switch (cmdParameters.IDField)
            {
                // The direction enum is stored as a number: CW becomes 0 and CCW becomes 1.
                case 1: // d.modelock_direction.      
                    if ((MotorDirectionType)oldValue == MotorDirectionType.CW)
                    {
                        oldValue = 0;
                    }
                    if ((MotorDirectionType)oldValue == MotorDirectionType.CCW)
                    {
                        oldValue = 1;
                    }
                    if ((MotorDirectionType)newValue == MotorDirectionType.CW)
                    {
                        newValue = 0;
                    }
                    if ((MotorDirectionType)newValue == MotorDirectionType.CCW)
                    {
                        newValue = 1;
                    }

                    // Modify the value.
                    ActionManager.ElectronicProductActions.SetElectronicProductMotor1Field((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, short.Parse(((int)(oldValue)).ToString()), short.Parse(((int)(newValue)).ToString()));
                    // Direction is saved inside this case, so the shared save at the end is
                    // skipped.
                    return;

                // These fields take the full byte range, 0 through 255.
                case 2: // d.modelock_coast_time.
                case 8: // d.modelock_puf.
                    try
                    {
                        if ((Byte.Parse((String)newValue) < byte.MinValue || Byte.Parse((String)newValue) > byte.MaxValue))
                            return;

                        // Convert the value.
                        newValue = Byte.Parse((String)newValue);
                        oldValue = Byte.Parse((String)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

                // PWM and pulse values are bytes and must be at least 1, so 0 is rejected.
                case 3: // d.modelock_lock_pwm.           
                case 4: // d.modelock_lock_pulse.
                case 5: // d.modelock_unlock_pwm.
                case 6: // d.modelock_unlock_pulse.
                    try
                    {
                        if ((Byte.Parse((String)newValue) < 1 || Byte.Parse((String)newValue) > byte.MaxValue))
                            return;

                        // Convert the value.
                        newValue = Byte.Parse((String)newValue);
                        oldValue = Byte.Parse((String)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

                // The sense threshold takes the full unsigned 16-bit range, 0 through 65535.
                case 7: // d.modelock_sense_threshold.                   
                    try
                    {
                        if ((UInt16.Parse((String)newValue) < UInt16.MinValue || UInt16.Parse((String)newValue) > UInt16.MaxValue))
                            return;

                        // Convert the value.
                        newValue = UInt16.Parse((String)newValue);
                        oldValue = UInt16.Parse((String)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;
            }

            // Modify the value.
            ActionManager.ElectronicProductActions.SetElectronicProductMotor1Field((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, oldValue, newValue);
        }

        #endregion
    }
}
