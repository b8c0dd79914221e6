/*
 * Bundles a DateTimePickerType, a DateTime value and a picker ID string into one read-only
 * parameter object.
 */
#region Using
using System;
using ParametersManager.Parameters.Base;
using Types.UI;
#endregion

namespace ParametersManager.Parameters.DateTimePicker
{
    public class DateTimePickerParameter: BaseParameter
    {

        #region Properties

        public DateTimePickerType DateTimePickerType { get { return _DateTimePickerType;}}
        public DateTime DateTime { get { return _DateTime; } }
        public string IDPicker { get { return _IDPicker; } }
        
        
        private DateTimePickerType _DateTimePickerType;
        private DateTime _DateTime;
        private string _IDPicker;
        #endregion

        #region Constructors
        /// <summary>
        /// The id argument goes to IDPicker, not to the inherited ID, which keeps the value the
        /// base constructor assigned.
        /// </summary>
        public DateTimePickerParameter(DateTimePickerType dateTimePickerType, DateTime dateTime, string id)
        {
            _DateTimePickerType = dateTimePickerType;
            _DateTime = dateTime;
            _IDPicker = id;
        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
