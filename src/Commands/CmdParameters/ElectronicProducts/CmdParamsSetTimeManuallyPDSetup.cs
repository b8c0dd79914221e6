using Interfaces.Entities.ElectronicProducts;
using System;


namespace Commands.CmdParameters.ElectronicProducts
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsSetTimeManuallyPDSetup
    {
        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        /// <summary>
        /// DateTime is a value type. If it is never set, it reads as DateTime.MinValue.
        /// </summary>
        private DateTime _PDDateTime;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsSetTimeManuallyPDSetup() { }

        /// <summary>
        /// Programming device options
        /// </summary>
        public IProgrammingDeviceOptions ProgrammingDeviceOptions
        {
            get => _ProgrammingDeviceOptions;
            set => _ProgrammingDeviceOptions = value;
        }

        /// <summary>
        /// CLIQ Client PC DateTime
        /// </summary>
        public DateTime PDDateTime
        {
            get => _PDDateTime;
            set => _PDDateTime = value;
        }
    }


}
