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
    public class CmdUpdateElectronicProductMotorDriver3Field : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdUpdateElectronicProductMotorDriver3Field()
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
            if (((IElectronicProduct)cmdParameters.Entity).ElectronicProductCylFeatures.MotorInfo.MotorDriver != 3)
                return;

            // Get the new Value.
            object newValue = cmdParameters.NewValue;
            object oldValue = cmdParameters.OldValue;

            // IDField picks the motor field, and each field has its own allowed range; any value
            // that is out of range or does not parse ends the command without saving.
            switch (cmdParameters.IDField)
            {
                // The direction enum is stored as a number: CW becomes 0 and CCW becomes 1.
                case 1: // d.c_motor_direction.       
                    if ((MotorDirectionType)oldValue == MotorDirectionType.CW)
                    {
                        oldValue = 0;
                    }
                    // After a CW value is replaced by the boxed 0, it is cast back to the enum
                    // here, so each check sees the value the line before may have set.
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
                    ActionManager.ElectronicProductActions.SetElectronicProductMotor3Field((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, short.Parse(((int)(oldValue)).ToString()), short.Parse(((int)(newValue)).ToString()));
                    // Direction is saved inside this case, so the shared save at the end is
                    // skipped.
                    return;

                // Coast times take the full byte range, 0 through 255.
                case 2: // d.c_motor_coast_time.
                case 8: // d.s_motor_coast_time.
                    try
                    {
                        if ((byte.Parse((string)newValue) < byte.MinValue || byte.Parse((string)newValue) > byte.MaxValue))
                            return;

                        // Convert the value.
                        newValue = byte.Parse((string)newValue);
                        oldValue = byte.Parse((string)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

                // PWM values are unsigned 16-bit and must be at least 1, so 0 is rejected.
                case 4: // d.c_motor_lock_pwm.                   
                case 5: // d.c_motor_unlock_pwm.
                    try
                    {
                        if ((ushort.Parse((string)newValue) < 1 || ushort.Parse((string)newValue) > ushort.MaxValue))
                            return;

                        // Convert the value.
                        newValue = ushort.Parse((string)newValue);
                        oldValue = ushort.Parse((string)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

                // Pulse values are bytes and must be at least 1, so 0 is rejected.
                case 3: // d.c_motor_unlock_pulse.
                case 6: // d.c_motor_lock_pulse.
                    try
                    {
                        if ((byte.Parse((string)newValue) < 1 || byte.Parse((string)newValue) > byte.MaxValue))
                            return;

                        // Convert the value.
                        newValue = byte.Parse((string)newValue);
                        oldValue = byte.Parse((string)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

                // The sense threshold takes the full unsigned 16-bit range, 0 through 65535.
                case 7: // d.c_motor_sense_threshold.
                    try
                    {
                        if ((ushort.Parse((string)newValue) < ushort.MinValue || ushort.Parse((string)newValue) > ushort.MaxValue))
                            return;

                        // Convert the value.
                        newValue = ushort.Parse((string)newValue);
                        oldValue = ushort.Parse((string)oldValue);
                    }
                    catch
                    {
                        return;
                    }
                    break;

            }

            // Modify the value.
            ActionManager.ElectronicProductActions.SetElectronicProductMotor3Field((IElectronicProduct)cmdParameters.Entity, ElectronicProductID, cmdParameters.IDField, oldValue, newValue);
        }

        #endregion
    }
}
