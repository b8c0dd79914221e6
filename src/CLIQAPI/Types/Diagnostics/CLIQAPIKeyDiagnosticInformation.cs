namespace CLIQAPI.Types.Diagnostics
{
    using System;

    /// <summary>
    /// Diagnostic counters and status flags read from a key.
    /// </summary>
    public class CLIQAPIKeyDiagnosticInformation
    {
        /// <summary>
        /// Gets or sets the times open programmed lock attempted.
        /// </summary>
        public int TimesOpenedProgrammedLock { get; set; }

        /// <summary>
        /// Gets or sets the times unauthorized lock detected.
        /// </summary>
        public int TimesUnauthorizedLockDetected { get; set; }

        /// <summary>
        /// Gets or sets the stamp.
        /// </summary>
        public ushort Stamp { get; set; }

        /// <summary>
        /// Gets or sets the last battery change.
        /// </summary>
        public DateTime LastBatteryChange { get; set; }

        /// <summary>
        /// Gets or sets the battery status.
        /// </summary>
        public byte BatteryStatus { get; set; }

        /// <summary>
        /// Gets or sets the oscillator trim settings_low frequency_OBFS.
        /// </summary>
        public byte OscillatorTrimSettings_LowFrequency_OBFS { get; set; }

        /// <summary>
        /// Gets or sets the oscillator trim settings_high frequency_OHFS.
        /// </summary>
        public byte OscillatorTrimSettings_HighFrequency_OHFS { get; set; }

        /// <summary>
        /// Gets or sets the LF oscillator double trimmed.
        /// </summary>
        public bool LFOscillatorDoubleTrimmed { get; set; }

        /// <summary>
        /// Gets or sets the KRM defined.
        /// </summary>
        public bool KrmDefined { get; set; }

        /// <summary>
        /// Gets or sets the remote authentication supported.
        /// </summary>
        public bool RemoteAuthenticationSupported { get; set; }

        /// <summary>
        /// Gets or sets the task list locked.
        /// </summary>
        public bool TaskListLocked { get; set; }

        /// <summary>
        /// Gets or sets the R Mode.
        /// </summary>
        public bool RMode { get; set; }

        /// <summary>
        /// Gets or sets the JTAG connection enabled by firmware.
        /// </summary>
        public bool JTAGConnectionEnabledByFirmware { get; set; }

        /// <summary>
        /// Gets or sets the external memory tamper.
        /// </summary>
        public byte ExternalMemoryTamper { get; set; }
    }
}
