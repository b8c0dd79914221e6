/*
 * Passes programming device options to a command as a single settable reference, with nothing else
 * carried.
 */
using Interfaces.Entities.ElectronicProducts;


namespace Commands.CmdParameters.ElectronicProducts
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsCapturingPortPDSetup
    {
        /// <summary>
        /// Stays null until the setter runs, because the empty constructor assigns nothing; a
        /// handler reading it first sees null.
        /// </summary>
        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsCapturingPortPDSetup() { }

        /// <summary>
        /// Programming device options
        /// </summary>
        public IProgrammingDeviceOptions ProgrammingDeviceOptions
        {
            get => _ProgrammingDeviceOptions;
            set => _ProgrammingDeviceOptions = value;
        }
    }
}
