/*
 * Command that opens a date, time or date-and-time picker. The picker is built by the UI part of
 * the IoC-resolved class factory. The parameter's Mode picks which show method runs, and each show
 * method gets the parameter's DateTime and IDPicker.
 */
using System;

using Commands.Base;
using Commands.CmdParameters.DateTimePicker;

using Interfaces.ClassFactory;
using Interfaces.UI.DateTimer;

using Types.UI;

namespace Commands.DateTimePicker
{
    public class CmdShowDateTimePicker : CmdBase
    {
        public CmdShowDateTimePicker()
        {
            _CanExecuteMethod = new Predicate<object>(OnCanExecute);
            _ExecuteMethod = new Action<object>(OnExecute);
        }

        /// <summary>
        /// Null disables the command. Any non-null value is cast directly, so a wrong type throws
        /// InvalidCastException.
        /// </summary>
        private bool OnCanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            var param = (CmdParamsShowDateTimePicker)parameter;
            var dt = param.DateTime;
            return true;
        }

        private void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }
            var param = (CmdParamsShowDateTimePicker)parameter;
            // A new picker is generated on every execution rather than reused.
            var picker = IoCContainer.IoC.Resolve<IClassFactory>().UI.GenerateDateTimePicker();
            switch (param.Mode)
            {
                case DateTimePickerType.DateAndTime:
                    picker.ShowDateTimePicker(param.DateTime, param.IDPicker);
                    break;
                case DateTimePickerType.Date:
                    picker.ShowDatePicker(param.DateTime, param.IDPicker);
                    break;
                case DateTimePickerType.Time:
                    picker.ShowTimePicker(param.DateTime, param.IDPicker);
                    break;
                // A Mode outside the three listed values generates the picker but shows nothing.
                default:
                    break;
            }
        }
    }
}
