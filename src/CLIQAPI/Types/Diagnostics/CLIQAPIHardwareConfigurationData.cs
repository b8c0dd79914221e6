namespace CLIQAPI.Types.Diagnostics
{
    /// <summary>
    /// Raw hardware configuration bytes from an element, followed by decoded flags.
    /// </summary>
    public class CLIQAPIHardwareConfigurationData
    {
        /// <summary>
        /// Gets or sets the hw configuration_0.
        /// </summary>
        public byte HwConfiguration_0 { get; set; }

        /// <summary>
        /// Gets or sets the hw configuration_1.
        /// </summary>
        public byte HwConfiguration_1 { get; set; }

        /// <summary>
        /// Gets or sets the hw configuration_2.
        /// </summary>
        public byte HwConfiguration_2 { get; set; }

        /// <summary>
        /// Gets or sets the hw configuration_3.
        /// </summary>
        public byte HwConfiguration_3 { get; set; }

        /// <summary>
        /// Gets or sets the quartz enabled.
        /// </summary>
        public bool QuartzEnabled { get; set; }

        /// <summary>
        /// Gets or sets the external memory.
        /// </summary>
        public byte ExternalMemory { get; set; }

        /// <summary>
        /// Gets or sets the is BLE enabled.
        /// </summary>
        public bool IsBLEEnabled { get; set; }

        /// <summary>
        /// Gets or sets the is time reset at power cycle.
        /// </summary>
        public bool IsKeyTimeResetAtEveryPOR { get; set; }
    }
}
