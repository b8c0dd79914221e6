namespace CLIQAPI.Types.DateAndTime
{
    using System;

    /// <summary>
    /// Element clock reading with its failure flags.
    /// </summary>
    public class CLIQAPIElementExtendedDateTime
    {
        public DateTime DateTime { get; set; }

        public DayOfWeek DayOfWeek { get; set; }

        /// <summary>
        /// Gets or sets the offset of the time and day of the current date.
        /// </summary>
        public TimeSpan Offset { get; set; }

        /// <summary>
        /// When TimeNotSet or QuartzFailure is true, DateTime should not be trusted.
        /// </summary>
        public bool TimeNotSet { get; set; }

        public bool QuartzFailure { get; set; }
    }
}
