using Interfaces.Entities.ElectronicProducts;
using System;


namespace Commands.CmdParameters.ElectronicProducts
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateTimePDSetup
    {
        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        /// <summary>
        /// If it is never assigned, the value reads as DateTime.MinValue.
        /// </summary>
        private DateTime _PDDateTime;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateTimePDSetup() { }

        /// <summary>
        /// PC clock and drift copied form the CLIQ Client PC.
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
