/*
 * Describes how to open a date-time picker: the picker mode, the starting DateTime and a string
 * that identifies the picker instance. Each property is a plain unchecked get/set pair.
 */
using System;
using Types.UI;

namespace Commands.CmdParameters.DateTimePicker
{
    public class CmdParamsShowDateTimePicker
    {
        #region Members

        private DateTimePickerType _Mode;

        private DateTime _DateTime;

        /// <summary>
        /// Stays null until assigned, because string fields default to null.
        /// </summary>
        private string _IDPicker;

        #endregion


        #region Properties

        public DateTimePickerType Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }

        public DateTime DateTime
        {
            get
            {
                return _DateTime;
            }
            set
            {
                _DateTime = value;
            }
        }

        public string IDPicker
        {
            get
            {
                return _IDPicker;
            }
            set
            {
                _IDPicker = value;
            }
        }

        #endregion
    }
}
