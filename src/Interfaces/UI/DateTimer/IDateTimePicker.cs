using System;

namespace Interfaces.UI.DateTimer
{
    /// <summary>
    ///     Defines the interface for the <see cref="IDateTimePicker" /> class.
    /// </summary>
    public interface IDateTimePicker
    {
        /// <summary>
        ///     Shows the date time picker.
        /// </summary>
        /// <param name="id">Index id.</param>
        /// <returns>Date and time value.</returns>
        DateTime ShowDateTimePicker(string id = "");
        
        /// <summary>
        ///     Shows the date picker.        
        /// </summary>
        /// <param name="id">Index id.</param>
        /// <returns>Date value.</returns>
        DateTime ShowDatePicker(string id = "");

        /// <summary>
        ///     Shows the time picker.
        /// </summary>
        /// <param name="id">Index id.</param>
        /// <returns>Time value.</returns>
        DateTime ShowTimePicker(string id = "");
        
        /// <summary>
        ///     Shows the date time picker.
        /// </summary>
        /// <param name="dateTime">Date and time initial value to show.</param>
        /// <param name="id">Index id.</param>
        /// <returns>Date and time value.</returns>
        DateTime ShowDateTimePicker(DateTime dateTime, string id = "");
        
        /// <summary>
        ///     Shows the date picker.
        /// </summary>
        /// <param name="dateTime">Date initial value to show.</param>     
        /// <param name="id">Index id.</param>
        /// <returns>Date value.</returns>
        DateTime ShowDatePicker(DateTime dateTime, string id = "");

        /// <summary>
        ///     Shows the time picker.
        /// </summary>
        /// <param name="dateTime">Time initial value to show.</param>
        /// <param name="id">Index id.</param>
        /// <returns>Time value.</returns>
        DateTime ShowTimePicker(DateTime dateTime, string id = "");
    }
}
