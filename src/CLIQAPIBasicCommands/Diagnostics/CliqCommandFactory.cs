/*
 * Builds the query commands and protected-command descriptions for a CLIQAPIPDPort. Plain queries
 * go through CLIQAPICommandUtils.BuildQueryCommand with a command code and a data payload: empty,
 * one index byte, a short, or identity plus time. Protected reads instead return a
 * ProtectedCommandDto holding the port, the code, the value 1 and an index type. Guarded methods
 * call CheckPortGuard first, which throws ArgumentException before anything is built if the port
 * is not allowed. The only state is the injected public identity, used by the presence command.
 */
#region

using System;
using System.Linq;
using CLIQAPI.PublicIdentity;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using Optional;

#endregion

namespace CLIQAPIBasicCommands.Diagnostics {
    public class CliqCommandFactory : ICliqCommandFactory {
        /// <summary>
        /// Sent as the single data byte of the extended read options and logical group commands.
        /// </summary>
        private const int BeginIndex = 1;

        /// <summary>
        /// Supplies the identity bytes written at the start of the presence command's data.
        /// </summary>
        private readonly IPublicIdentity _publicIdentity;

        public CliqCommandFactory(IPublicIdentity publicIdentity) {
            _publicIdentity = publicIdentity;
        }

        public CLIQAPIQueryCommand CreateRdMarkingCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x2B);

        public CLIQAPIQueryCommand CreateRequestVersionCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x04);

        public CLIQAPIQueryCommand CreateRequestDiagnosticCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x05);

        public CLIQAPIQueryCommand CreateRequestDownloaderCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x15);
        
        public CLIQAPIQueryCommand CreateReadListSizeCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x3B);

        /// <summary>
        /// Uses the same code as CreateExtendedReadOptionsCommand; the two differ only in that this
        /// one sends empty data.
        /// </summary>
        public CLIQAPIQueryCommand CreateBasicReadOptionsCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x39);
        
        public CLIQAPIQueryCommand CreateExtendedReadOptionsCommand(CLIQAPIPDPort cliqPort) => 
            CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x39, new byte[] { BeginIndex });
        
        public CLIQAPIQueryCommand CreateReadTimeCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x32);

        /// <summary>
        /// The hardware-data reads share one code and differ only in the selector byte, 0x00
        /// through 0x05. Each accepts only PD13 and PD14.
        /// </summary>
        public CLIQAPIQueryCommand CreateReadWaferDataCommand(CLIQAPIPDPort cliqPort)
            => CreateReadHardwareDataCommandFor(cliqPort, 0x00);

        public CLIQAPIQueryCommand CreateReadCalibrationDataCommand(CLIQAPIPDPort cliqPort)
            => CreateReadHardwareDataCommandFor(cliqPort, 0x01);

        public CLIQAPIQueryCommand CreateReadHardwareConfigurationDataCommand(CLIQAPIPDPort cliqPort)
            => CreateReadHardwareDataCommandFor(cliqPort, 0x02);

        public CLIQAPIQueryCommand CreateReadHardwareTestDateCommand(CLIQAPIPDPort cliqPort)
            => CreateReadHardwareDataCommandFor(cliqPort, 0x03);

        public CLIQAPIQueryCommand CreateReadBoardManufacturingDataCommand(CLIQAPIPDPort cliqPort) 
            => CreateReadHardwareDataCommandFor(cliqPort, 0x04);

        public CLIQAPIQueryCommand CreateReadHardwareDataCommand(CLIQAPIPDPort cliqPort)
            => CreateReadHardwareDataCommandFor(cliqPort, 0x05);

        public CLIQAPIQueryCommand CreateReadFirmwareDataCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD13, CLIQAPIPDPort.PD14);

            // The single data byte is always zero.
            const int deviceIndex = 0;
            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x0E, new [] {(byte)deviceIndex});
        }

        /// <summary>
        /// Sends the caller's index as one data byte, whereas CreateReadBasicScheduleDataCommand
        /// uses the same code with empty data.
        /// </summary>
        public CLIQAPIQueryCommand CreateReadScheduleDataCommand(CLIQAPIPDPort port, byte index) =>
            CLIQAPICommandUtils.BuildQueryCommand(port, 0x4B, new[]{index});

        public CLIQAPIQueryCommand CreateReadBasicScheduleDataCommand(CLIQAPIPDPort port)
            => BuildCommand(port, 0x4B);

        /// <summary>
        /// The data starts empty and receives logRecordIndex through AddShortToData, so the byte
        /// layout of the short is whatever that helper writes.
        /// </summary>
        public CLIQAPIQueryCommand CreateReadSystemLogDataCommand(CLIQAPIPDPort cliqPort, short logRecordIndex) {
            byte[] dta = CLIQAPICommandDataUtils.GetEmptyData();
            CLIQAPICommandDataUtils.AddShortToData(ref dta, logRecordIndex);
            
            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x3E /*(62)*/, dta);
        }

        public CLIQAPIQueryCommand CreateReadLogicalGroupCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD13, CLIQAPIPDPort.PD14);

            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x28, new [] { (byte)BeginIndex });
        }

        public CLIQAPIQueryCommand CreateReadDaylightSavingTimeCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x34 /*(52)*/);

        public CLIQAPIQueryCommand CreateReadExpirationTimeCommand(CLIQAPIPDPort cliqPort)
            => BuildCommand(cliqPort, 0x40 /*(64)*/);

        /// <summary>
        /// The data is built in a fixed order: public identity, the byte 0x04, then the local date
        /// and time to the second from DateTime.Now. Reordering these steps changes the bytes sent.
        /// </summary>
        public CLIQAPIQueryCommand CreateRequestPresenceCommand(CLIQAPIPDPort cliqPort) {
            byte[] dta = CLIQAPICommandDataUtils.GetEmptyData();
            _publicIdentity.AddTo(ref dta);
            CLIQAPICommandDataUtils.AddByteToData(ref dta, 0x04);
            DateTime dt = DateTime.Now;
            CLIQAPICommandDataUtils.AddDateTimeToData(ref dta, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x01, dta);
        }

        /// <summary>
        /// Protected reads are not built into bytes here; the returned ProtectedCommandDto carries
        /// the code, the value 1 and an index type. Loak and Louk accept only PD14.
        /// </summary>
        public ProtectedCommandDto CreateReadLoakCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD14);

            return new ProtectedCommandDto(cliqPort, 0x84, (1).Some(), ProtectedCommandIndexType.Zero.Some());
        }
        
        public ProtectedCommandDto CreateReadLoukCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD14);

            return new ProtectedCommandDto(cliqPort, 0x87, (1).Some(), ProtectedCommandIndexType.Zero.Some());
        }

        /// <summary>
        /// Unlike the Loak and Louk reads, this one is accepted only on PD13.
        /// </summary>
        public ProtectedCommandDto CreateReadLoalCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD13);

            return new ProtectedCommandDto(cliqPort, 0x54, (1).Some(), ProtectedCommandIndexType.Zero.Some());
        }
        
        /// <summary>
        /// The two audit reads take any port and differ in code and index type: One here, Zero for
        /// the foreign read.
        /// </summary>
        public ProtectedCommandDto CreateReadNormalAuditCommand(CLIQAPIPDPort cliqPort) 
            => new ProtectedCommandDto(cliqPort, 0x37, (1).Some(), ProtectedCommandIndexType.One.Some());
        
        public ProtectedCommandDto CreateReadForeignAuditCommand(CLIQAPIPDPort cliqPort) 
            => new ProtectedCommandDto(cliqPort, 0x38, (1).Some(), ProtectedCommandIndexType.Zero.Some());

        /// <summary>
        /// Uses index type Two and is the only guarded method that allows PD12.
        /// </summary>
        public ProtectedCommandDto CreateReadTaskCommand(CLIQAPIPDPort cliqPort) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD12, CLIQAPIPDPort.PD13);

            return new ProtectedCommandDto(cliqPort, 0x43, (1).Some(), ProtectedCommandIndexType.Two.Some());
        }

        /// <summary>
        /// Shared by the commands that send only a code, with data from GetEmptyData.
        /// </summary>
        private static CLIQAPIQueryCommand BuildCommand(CLIQAPIPDPort cliqPort, byte commandCode) {
            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, commandCode, CLIQAPICommandDataUtils.GetEmptyData());
        }

        private static CLIQAPIQueryCommand CreateReadHardwareDataCommandFor(CLIQAPIPDPort cliqPort, byte hardwareDataIndex) {
            CheckPortGuard(cliqPort, CLIQAPIPDPort.PD13, CLIQAPIPDPort.PD14);

            return CLIQAPICommandUtils.BuildQueryCommand(cliqPort, 0x0D, new byte[] { hardwareDataIndex });
        }

        /// <summary>
        /// Throws ArgumentException naming cliqPort when the port is not listed. For example,
        /// allowing PD13 and PD14 gives "This command can be created for PD13, PD14 port(s) only."
        /// </summary>
        private static void CheckPortGuard(CLIQAPIPDPort cliqPort, params CLIQAPIPDPort[] allowedPorts) {
            if (!allowedPorts.Contains(cliqPort)) {
                throw new ArgumentException($"This command can be created for {string.Join(", ", allowedPorts.Select(GetName))} port(s) only.", nameof(cliqPort));
            }
        }

        /// <summary>
        /// Enum.GetName supplies member names, so the message shows PD13 rather than a number.
        /// </summary>
        private static string GetName(CLIQAPIPDPort value) => Enum.GetName(typeof(CLIQAPIPDPort), value);
    }
}
