/*
 * Converts CLIQ programming data between the SO enumerations and objects, raw byte codes, and the
 * CLIQ entity types and interfaces. Byte parsing accepts only a fixed set of codes: 0x01 to 0x04
 * for programming modes and 0x01 to 0x05 for firmware download status. Any other byte throws a
 * CLIQ-specific exception that carries the offending value. The enum-to-enum maps are explicit
 * switches, and they cover more members toward the SO side than back, so some values convert one
 * way only. The composite converters copy fields one by one and pass their mode and status fields
 * through those switches. An unmapped enum value therefore aborts the whole object conversion.
 */
using CustomExceptions.Entities.CLIQ;
using DataModel.Misc.CLIQ;
using Interfaces.Entities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.CLIQ.Programming;
using Types.Entities.CLIQ;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// The class is stateless, so its methods can be called in any order and from any thread
    /// without coordination.
    /// </summary>
    public static class CLIQProgrammingSOConversions
    {
        #region CLIQProgrammingModeSO

        /// <summary>
        /// Returns the member's numeric value with no range check. ByteToProgrammingModeSO accepts
        /// only 0x01 to 0x04, so a byte produced here reads back only if its value is one of those
        /// four codes.
        /// </summary>
        public static byte ProgrammingModeSOToByte(CLIQProgrammingModeSO cliqProgrammingModeSO)
        {
            return (byte)cliqProgrammingModeSO;
        }

        /// <summary>
        /// Only four codes are recognised. Unprogrammed, Functional, Produced and NotProduced can
        /// never come out of this method. For example, 0x03 yields RescueProgramming, while 0x00 or
        /// 0x05 falls to the default branch.
        /// </summary>
        public static CLIQProgrammingModeSO ByteToProgrammingModeSO(byte programmingMode)
        {
            switch (programmingMode)
            {
                case 0x01:
                    {
                        return CLIQProgrammingModeSO.NormalProgramming;
                    }

                case 0x02:
                    {
                        return CLIQProgrammingModeSO.DynamicProgramming;
                    }

                case 0x03:
                    {
                        return CLIQProgrammingModeSO.RescueProgramming;
                    }

                case 0x04:
                    {
                        return CLIQProgrammingModeSO.RescueProgrammingWithContinuation;
                    }

                default:
                    {
                        // The exception receives the raw byte, so the caller can see which code
                        // was rejected.
                        throw new CLIQProgrammingModeTypeNotValidException(programmingMode);
                    }
            }
        }

        /// <summary>
        /// Maps only the four programming modes. Unprogrammed, Functional, Produced and NotProduced
        /// exist in the SO enum but reach the default branch and throw. Both SO-to-entity
        /// converters below call this method, so any SO object that holds one of those four modes
        /// cannot be converted back.
        /// </summary>
        public static CLIQProgrammingMode ProgrammingModeSOToProgrammingMode(CLIQProgrammingModeSO programmingMode)
        {
            switch (programmingMode)
            {
                case CLIQProgrammingModeSO.NormalProgramming:
                    {
                        return CLIQProgrammingMode.NormalProgramming;
                    }

                case CLIQProgrammingModeSO.DynamicProgramming:
                    {
                        return CLIQProgrammingMode.DynamicProgramming;
                    }

                case CLIQProgrammingModeSO.RescueProgramming:
                    {
                        return CLIQProgrammingMode.RescueProgramming;
                    }

                case CLIQProgrammingModeSO.RescueProgrammingWithContinuation:
                    {
                        return CLIQProgrammingMode.RescueProgrammingWithContinuation;
                    }

                default:
                    {
                        // The enum is cast to byte only to report its numeric value in the
                        // exception.
                        throw new CLIQProgrammingModeTypeNotValidException((byte)programmingMode);
                    }
            }
        }

        /// <summary>
        /// Covers eight members, which is wider than the reverse map. A round trip from entity to
        /// SO and back therefore succeeds only for the four programming modes that
        /// ProgrammingModeSOToProgrammingMode handles.
        /// </summary>
        public static CLIQProgrammingModeSO ProgrammingModeToProgrammingModeSO(CLIQProgrammingMode programmingMode)
        {
            switch (programmingMode)
            {
                case CLIQProgrammingMode.Unprogrammed:
                    {
                        return CLIQProgrammingModeSO.Unprogrammed;
                    }

                case CLIQProgrammingMode.Functional:
                    {
                        return CLIQProgrammingModeSO.Functional;
                    }

                case CLIQProgrammingMode.Produced:
                    {
                        return CLIQProgrammingModeSO.Produced;
                    }

                case CLIQProgrammingMode.NotProduced:
                    {
                        return CLIQProgrammingModeSO.NotProduced;
                    }

                case CLIQProgrammingMode.NormalProgramming:
                    {
                        return CLIQProgrammingModeSO.NormalProgramming;
                    }

                case CLIQProgrammingMode.DynamicProgramming:
                    {
                        return CLIQProgrammingModeSO.DynamicProgramming;
                    }

                case CLIQProgrammingMode.RescueProgramming:
                    {
                        return CLIQProgrammingModeSO.RescueProgramming;
                    }

                case CLIQProgrammingMode.RescueProgrammingWithContinuation:
                    {
                        return CLIQProgrammingModeSO.RescueProgrammingWithContinuation;
                    }

                default:
                    {
                        // Reached for any CLIQProgrammingMode value outside the eight listed,
                        // including undefined numeric values cast into the enum.
                        throw new CLIQProgrammingModeTypeNotValidException((byte)programmingMode);
                    }
            }
        }

        #endregion CLIQProgrammingModeSO

        #region CLIQProgrammingFirmwareDownloadedStatusSO

        /// <summary>
        /// Five byte codes are recognised. Downloaded, CouldDowngrade, Skipped and AlreadyCorrect
        /// are never produced from a byte. For example, 0x05 yields
        /// DownloadingAwaitingContinuation, and 0x06 throws.
        /// </summary>
        public static CLIQProgrammingFirmwareDownloadedStatusSO ByteToDownloadedStatus(byte downloadedStatus)
        {
            switch (downloadedStatus)
            {
                case 0x01:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.NotDownloaded;
                    }

                case 0x02:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.AlreadyDownloaded;
                    }

                case 0x03:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.ForcedToDownload;
                    }

                case 0x04:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.Downloading;
                    }

                case 0x05:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.DownloadingAwaitingContinuation;
                    }

                default:
                    {
                        // The offending byte is passed to the exception unchanged.
                        throw new CLIQProgrammingFirmwareDownloadedStatusNotValidException(downloadedStatus);
                    }
            }
        }

        /// <summary>
        /// Handles the same five members that ByteToDownloadedStatus can produce. The other four SO
        /// members, Downloaded, CouldDowngrade, Skipped and AlreadyCorrect, fall to the default
        /// branch and throw.
        /// </summary>
        public static CLIQProgrammingFirmwareDownloadedStatus DownloadedStatusSOToDownloadedStatus(CLIQProgrammingFirmwareDownloadedStatusSO downloadedStatus)
        {
            switch (downloadedStatus)
            {
                case CLIQProgrammingFirmwareDownloadedStatusSO.NotDownloaded:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatus.NotDownloaded;
                    }

                case CLIQProgrammingFirmwareDownloadedStatusSO.AlreadyDownloaded:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatus.AlreadyDownloaded;
                    }

                case CLIQProgrammingFirmwareDownloadedStatusSO.ForcedToDownload:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatus.ForcedToDownload;
                    }

                case CLIQProgrammingFirmwareDownloadedStatusSO.Downloading:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatus.Downloading;
                    }

                case CLIQProgrammingFirmwareDownloadedStatusSO.DownloadingAwaitingContinuation:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatus.DownloadingAwaitingContinuation;
                    }

                default:
                    {
                        throw new CLIQProgrammingFirmwareDownloadedStatusNotValidException((byte)downloadedStatus);
                    }
            }
        }

        /// <summary>
        /// Maps all nine listed entity members. This includes the four that
        /// DownloadedStatusSOToDownloadedStatus rejects, so those values survive only the
        /// entity-to-SO direction.
        /// </summary>
        public static CLIQProgrammingFirmwareDownloadedStatusSO DownloadedStatusToDownloadedStatusSO(CLIQProgrammingFirmwareDownloadedStatus downloadedStatus)
        {
            switch (downloadedStatus)
            {
                case CLIQProgrammingFirmwareDownloadedStatus.Downloaded:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.Downloaded;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.CouldDowngrade:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.CouldDowngrade;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.Skipped:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.Skipped;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.AlreadyCorrect:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.AlreadyCorrect;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.NotDownloaded:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.NotDownloaded;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.AlreadyDownloaded:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.AlreadyDownloaded;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.ForcedToDownload:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.ForcedToDownload;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.Downloading:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.Downloading;
                    }

                case CLIQProgrammingFirmwareDownloadedStatus.DownloadingAwaitingContinuation:
                    {
                        return CLIQProgrammingFirmwareDownloadedStatusSO.DownloadingAwaitingContinuation;
                    }

                default:
                    {
                        // The numeric value of an unlisted enum value is reported as a byte.
                        throw new CLIQProgrammingFirmwareDownloadedStatusNotValidException((byte)downloadedStatus);
                    }
            }
        }

        /// <summary>
        /// Like ProgrammingModeSOToByte, this is an unchecked cast of the member's numeric value
        /// and does no validation.
        /// </summary>
        public static byte DownloadedStatusToByte(CLIQProgrammingFirmwareDownloadedStatusSO downloadedStatus)
        {
            return (byte)downloadedStatus;
        }

        #endregion CLIQProgrammingFirmwareDownloadedStatusSO

        #region CLIQProgrammingInformationSO

        /// <summary>
        /// Builds a new SO from the entity. It dereferences the argument and its
        /// FirmwareInformation, HardwareInformation, OptionsInformation and WaferInformation
        /// without null checks, so a null at either level throws NullReferenceException. The nested
        /// objects of the new SO are written to directly, so they must exist once it is
        /// constructed.
        /// </summary>
        public static CLIQProgrammingInformationSO CLIQProgrammingInformationToCLIQProgrammingInformationSO(ICLIQProgrammingInformation cliqProgrammingInformation)
        {
            CLIQProgrammingInformationSO programmingInformationSO = new CLIQProgrammingInformationSO();
            programmingInformationSO.FirmwareInformation.BoardAACode = cliqProgrammingInformation.FirmwareInformation.BoardAACode;
            programmingInformationSO.FirmwareInformation.BoardFCode = cliqProgrammingInformation.FirmwareInformation.BoardFCode;
            programmingInformationSO.FirmwareInformation.BoardFlavorCode = cliqProgrammingInformation.FirmwareInformation.BoardFlavorCode;
            programmingInformationSO.FirmwareInformation.BoardMajorVersion = cliqProgrammingInformation.FirmwareInformation.BoardMajorVersion;
            programmingInformationSO.FirmwareInformation.BoardMinorVersion = cliqProgrammingInformation.FirmwareInformation.BoardMinorVersion;
            programmingInformationSO.FirmwareInformation.BoardStamp = cliqProgrammingInformation.FirmwareInformation.BoardStamp;
            // This call throws for any status outside the nine mapped members, and the partly
            // filled SO is then discarded.
            programmingInformationSO.FirmwareInformation.DownloadedStatus = DownloadedStatusToDownloadedStatusSO(cliqProgrammingInformation.FirmwareInformation.DownloadedStatus);
            programmingInformationSO.HardwareInformation.BoardDateStamp = cliqProgrammingInformation.HardwareInformation.BoardDateStamp;
            programmingInformationSO.HardwareInformation.CompVersion = cliqProgrammingInformation.HardwareInformation.CompVersion;
            programmingInformationSO.OptionsInformation.AAOptions = cliqProgrammingInformation.OptionsInformation.AAOptions;
            programmingInformationSO.OptionsInformation.COptions = cliqProgrammingInformation.OptionsInformation.COptions;
            // The product reference is optional. When it is null, IDElectronicProductUsed keeps
            // the value the new SO was constructed with.
            if (cliqProgrammingInformation.ElectronicProductUsed != null)
            {
                programmingInformationSO.IDElectronicProductUsed = cliqProgrammingInformation.ElectronicProductUsed.ID;
            }
            // Null stays null. Otherwise the value is converted to UTC: a value whose Kind is
            // Local or Unspecified is treated as local time and shifted, while a value already
            // marked Utc is left as is. The reverse converter applies
            // DateTimeExtension.ToLocalTime as the counterpart.
            programmingInformationSO.ProgrammingDateTime = cliqProgrammingInformation.ProgrammingDateTime?.ToUniversalTime();
            // The entity-to-SO mode map accepts all eight listed modes, so this step fails only
            // for values outside them.
            programmingInformationSO.ProgrammingMode = ProgrammingModeToProgrammingModeSO(cliqProgrammingInformation.ProgrammingMode);
            programmingInformationSO.SerialNumber = cliqProgrammingInformation.SerialNumber;
            programmingInformationSO.WaferInformation.CoordinateX = cliqProgrammingInformation.WaferInformation.CoordinateX;
            programmingInformationSO.WaferInformation.CoordinateY = cliqProgrammingInformation.WaferInformation.CoordinateY;
            programmingInformationSO.WaferInformation.Lot = cliqProgrammingInformation.WaferInformation.Lot;
            programmingInformationSO.WaferInformation.Sort = cliqProgrammingInformation.WaferInformation.Sort;
            return programmingInformationSO;
        }

        /// <summary>
        /// Builds a concrete CLIQProgrammingInformation and returns it as the interface. The SO
        /// argument and its nested objects are dereferenced without null checks, as in the forward
        /// direction.
        /// </summary>
        public static ICLIQProgrammingInformation CLIQProgrammingInformationSOToCLIQProgrammingInformation(CLIQProgrammingInformationSO cliqProgrammingInformationSO)
        {
            CLIQProgrammingInformation programmingInformation = new CLIQProgrammingInformation();
            programmingInformation.FirmwareInformation.BoardAACode = cliqProgrammingInformationSO.FirmwareInformation.BoardAACode;
            programmingInformation.FirmwareInformation.BoardFCode = cliqProgrammingInformationSO.FirmwareInformation.BoardFCode;
            programmingInformation.FirmwareInformation.BoardFlavorCode = cliqProgrammingInformationSO.FirmwareInformation.BoardFlavorCode;
            programmingInformation.FirmwareInformation.BoardMajorVersion = cliqProgrammingInformationSO.FirmwareInformation.BoardMajorVersion;
            programmingInformation.FirmwareInformation.BoardMinorVersion = cliqProgrammingInformationSO.FirmwareInformation.BoardMinorVersion;
            programmingInformation.FirmwareInformation.BoardStamp = cliqProgrammingInformationSO.FirmwareInformation.BoardStamp;
            // Throws for Downloaded, CouldDowngrade, Skipped and AlreadyCorrect, even though the
            // forward converter can write those values. An SO carrying one of them cannot be
            // turned back into an entity.
            programmingInformation.FirmwareInformation.DownloadedStatus = DownloadedStatusSOToDownloadedStatus(cliqProgrammingInformationSO.FirmwareInformation.DownloadedStatus);
            programmingInformation.HardwareInformation.BoardDateStamp = cliqProgrammingInformationSO.HardwareInformation.BoardDateStamp;
            programmingInformation.HardwareInformation.CompVersion = cliqProgrammingInformationSO.HardwareInformation.CompVersion;
            programmingInformation.OptionsInformation.AAOptions = cliqProgrammingInformationSO.OptionsInformation.AAOptions;
            programmingInformation.OptionsInformation.COptions = cliqProgrammingInformationSO.OptionsInformation.COptions;
            // Only the product ID is copied into Ref_IDElectronicProductUsed. This method never
            // populates an ElectronicProductUsed object.
            programmingInformation.Ref_IDElectronicProductUsed = cliqProgrammingInformationSO.IDElectronicProductUsed;
            // Reverses the UTC conversion applied in the forward direction, so the entity holds
            // the local-time form of the timestamp.
            programmingInformation.ProgrammingDateTime = DateTimeExtension.ToLocalTime(cliqProgrammingInformationSO.ProgrammingDateTime);
            // Throws for Unprogrammed, Functional, Produced and NotProduced, so only the four
            // programming modes convert back to an entity.
            programmingInformation.ProgrammingMode = ProgrammingModeSOToProgrammingMode(cliqProgrammingInformationSO.ProgrammingMode);
            programmingInformation.SerialNumber = cliqProgrammingInformationSO.SerialNumber;
            programmingInformation.WaferInformation.CoordinateX = cliqProgrammingInformationSO.WaferInformation.CoordinateX;
            programmingInformation.WaferInformation.CoordinateY = cliqProgrammingInformationSO.WaferInformation.CoordinateY;
            programmingInformation.WaferInformation.Lot = cliqProgrammingInformationSO.WaferInformation.Lot;
            programmingInformation.WaferInformation.Sort = cliqProgrammingInformationSO.WaferInformation.Sort;
            return programmingInformation;
        }

        #endregion CLIQProgrammingInformationSO

        #region CLIQRemotePDProgrammingInformationSO

        /// <summary>
        /// Converts the remote PD SO into a new RemotePDCLIQProgrammingInformation. Only this
        /// direction is defined here, and it carries a smaller field set than the CLIQ programming
        /// information converters above.
        /// </summary>
        public static IRemotePDCLIQProgrammingInformation RemoteCLIQPDProgrammingInformationSOToRemoteCLIQProgrammingInformation(CLIQRemotePDProgrammingInformationSO cliqProgrammingInformationSO)
        {
            RemotePDCLIQProgrammingInformation remotePDProgrammingInformation = new RemotePDCLIQProgrammingInformation();
            remotePDProgrammingInformation.AlternativeFCodesUsed = cliqProgrammingInformationSO.AlternativeFCodesUsed;
            remotePDProgrammingInformation.MACAddress = cliqProgrammingInformationSO.MACAddress;
            remotePDProgrammingInformation.SerialNumber = cliqProgrammingInformationSO.SerialNumber;
            remotePDProgrammingInformation.Ref_IDElectronicProductUsed = cliqProgrammingInformationSO.IDElectronicProductUsed;
            // The timestamp is copied exactly as stored, with no local-time conversion. This
            // differs from CLIQProgrammingInformationSOToCLIQProgrammingInformation, which applies
            // DateTimeExtension.ToLocalTime.
            remotePDProgrammingInformation.ProgrammingDateTime = cliqProgrammingInformationSO.ProgrammingDateTime;
            // Uses the same mode map as the other SO-to-entity converter, so non-programming modes
            // throw here too and no object is returned.
            remotePDProgrammingInformation.ProgrammingMode = ProgrammingModeSOToProgrammingMode(cliqProgrammingInformationSO.ProgrammingMode);

            // Every field is assigned before the return, so the caller receives a fully populated
            // object or an exception, never a partly converted one.
            return remotePDProgrammingInformation;
        }

        #endregion CLIQRemotePDProgrammingInformationSO
    }
}
