using Types.Services.Logger;

namespace Interfaces.Services
{
    /// <summary>
    /// Allows to log into a file. First, we must initialize that file.
    /// Each time we call "Log" method it writes into that file.
    /// There are different message levels, like error, warning, etc.
    /// In the initialization we can specifiy which messages we want
    /// to store into that file.
    /// </summary> 
    public interface ILoggerService
    {
        /// <summary>
        /// When true, log files go to CustomLogsFolder rather than the default folder.
        /// </summary>
        bool UseCustomLogsFolder { get; set; }

        string CustomLogsFolder { get; set; }


        /// <summary>
        /// When false, buffered entries reach the file only after Flush or Close.
        /// </summary>
        bool Autoflush { get; set; }

        void Flush ( );

        /// <summary>
        /// WARNING: Deprecated. Use the other Open method with LogFileParameters object.
        /// </summary>
        void Open ( string parameters );

        /// <summary>
        /// Opening sets the file, mode and enabled levels that Mode, Filename, TimePeriod, ShowDate
        /// and ShowTime later report.
        /// </summary>
        void Open ( LogFileParameters parameters );

        bool IsOpened ( );

        void Close ( );

        /// <summary>
        /// Messages of a disabled type are not written.
        /// </summary>
        void EnableLogMessageType ( LogMessageType msgType );

        void DisableLogMessageType ( LogMessageType msgType );

        bool IsLogMessageTypeEnabled ( LogMessageType msgType );

        /// <summary>
        /// Custom categories are named by free strings and are enabled or disabled independently of
        /// the message types.
        /// </summary>
        void EnableLogCustomCategory ( string customCategory );

        void DisableLogCustomCategory ( string customCategory );

        bool IsLogCustomCategoryEnabled ( string customCategory );

        void DisableAllLogCustomCategories ( );

        /// <summary>
        /// The LogError, LogWarning, LogHint, LogInfo, LogVerbose and LogCustom helpers below are
        /// shorthands for Log with a fixed type or category.
        /// </summary>
        void Log ( LogMessageType msgType , string msg );

        void Log ( LogMessageType msgType , LogMessage msg );

        void Log ( string customCategory , string msg );

        void Log ( string customCategory , LogMessage msg );

        void LogError ( string msg );

        void LogError ( LogMessage msg );

        void LogWarning ( string msg );

        void LogWarning ( LogMessage msg );

        void LogHint ( string msg );

        void LogHint ( LogMessage msg );

        void LogInfo ( string msg );

        void LogInfo ( LogMessage msg );

        void LogVerbose ( string msg );

        void LogVerbose ( LogMessage msg );

        void LogException ( System.Exception exception );

        void LogCustom ( string customCategory , string msg );

        void LogCustom ( string customCategory , LogMessage msg );
        /// <summary>
        /// The following properties only report values and have no setters.
        /// </summary>
        LogFileMode Mode { get; }

        string Filename { get; }

        uint TimePeriod { get; }

        bool ShowDate { get; }

        bool ShowTime { get; }
    }
}
