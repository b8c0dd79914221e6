using System;

using CustomExceptions.MagneticCard;
using CustomExceptions.General.Others;

using Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts;
using Interfaces.Utils;

using OnlineSOs.Misc.SetupOptions;

using Types.MagneticCard;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Utilities for conversion of setup options
    /// </summary>
    public static class SetupOptionsSOConversions
    {
        /// <summary>
        /// Convert and validates the computer setup options
        /// </summary>
        /// <param name="optionsSO">Computer setup options</param>
        /// <param name="timeZoneChecker">Time zone checker</param>
        /// <param name="data">Data where the options will be stored</param>
        public static void ComputerSetupOptionsSOToComputerSetupOptions(ComputerSetupOptionsSO optionsSO,
                                                                        ITimeZoneChecker timeZoneChecker,
                                                                        ref IComputerSetupOptionsCombinedData data)
        {
            // All values are copied into data before any check runs, so when a check throws, data
            // is already partly or fully overwritten.
            data.LocalPDPort = optionsSO.LocalPDPort;
            data.LocalPDPortSpeed = optionsSO.LocalPDPortSpeed;
            data.RemotePDPort = optionsSO.RemotePDPort;
            data.UseMagneticCardReader = optionsSO.UseMagneticCardReader;
            data.MagneticCardReaderPort = optionsSO.MagneticCardReaderPort;
            data.MagneticCardReaderSpeed = optionsSO.MagneticCardReaderSpeed;
            // The reader type is converted during the copy, so an unknown reader type throws
            // before any port checks run.
            data.MagneticCardReaderType = MagneticCardReaderTypeSOToMagneticCardReaderType(optionsSO.MagneticCardReaderType);
            data.ComputerTimeZone = optionsSO.ComputerTimeZone;

            // The checks run in this order and the first failure throws, so later values are not
            // checked.
            ValidateComPort(data.LocalPDPort);
            ValidateComPortSpeed(data.LocalPDPortSpeed);
            ValidateComPort(data.RemotePDPort);
            // The card reader port and speed are checked even when UseMagneticCardReader is false.
            ValidateComPort(data.MagneticCardReaderPort);
            ValidateComPortSpeed(data.MagneticCardReaderSpeed);
            ValidateTimeZone(data.ComputerTimeZone, timeZoneChecker);
        }

        /// <summary>
        /// Covert the user setup options
        /// </summary>
        /// <param name="optionsSO">User setup option</param>
        /// <param name="data">Data where the options will be stored</param>
        public static void UserSetupOptionsSOToUserSetupOptions(UserSetupOptionsSO optionsSO, ref Interfaces.Services.SetupOptions.SubParts.IUserSetupOptionsParts.IUserSetupOptionsCombinedData data)
        {
            data.LockchartFlipped = optionsSO.LockchartFlipped;
        }

        /// <summary>
        /// Converts the magnetic card reader type from the service entity to local
        /// </summary>
        /// <param name="magneticCardReaderType">Magnetic card reader type</param>
        /// <returns>Mragnteic card reader type</returns>
        private static MagneticCardReaderType MagneticCardReaderTypeSOToMagneticCardReaderType(MagneticCardReaderTypeSO magneticCardReaderType)
        {
            // Only Intex and MedeaLine are accepted; any other value throws.
            switch(magneticCardReaderType)
            {
                case MagneticCardReaderTypeSO.Intex:
                    return MagneticCardReaderType.Intex;

                case MagneticCardReaderTypeSO.MedeaLine:
                    return MagneticCardReaderType.MedeaLine;

                default:
                    throw new MagneticCardReaderTypeNotValidException();
            }            
        }

        /// <summary>
        /// Validates if thw com port is a valid
        /// </summary>
        /// <param name="comPort">Com port</param>
        /// <exception cref="COMPortNotValidException">COM port is not valid</exception>
        private static void ValidateComPort(Int32 comPort)
        {
            // Accepted port numbers run from 1 to 256 inclusive; for example 0 and 257 both throw.
            if(comPort < 1) throw new COMPortNotValidException();
            if (comPort > 256) throw new COMPortNotValidException();
        }

        /// <summary>
        /// Validates if the com port speed is a valid
        /// </summary>
        /// <param name="comPortSpeed">Com port speed to validate</param>
        /// <exception cref="COMPortSpeedNotValidException">Com port speed is not valid</exception>
        private static void ValidateComPortSpeed(Int32 comPortSpeed)
        {
            // Only these five speeds are accepted; any other rate, such as 4800, throws.
            if (comPortSpeed == 115200) return;
            if (comPortSpeed == 57600) return;
            if (comPortSpeed == 38400) return;
            if (comPortSpeed == 19200) return;

            if (comPortSpeed == 9600) return;
            throw new COMPortSpeedNotValidException();
        }

        /// <summary>
        /// Validates if the time zone is a valid
        /// </summary>
        /// <param name="timeZone">Time zone to validate</param>
        /// <param name="timeZoneChecker">Time zone checker</param>
        /// <exception cref="TimeZoneNotValidException">The time zone is not valid</exception>
        private static void ValidateTimeZone(String timeZone,
                                             ITimeZoneChecker timeZoneChecker
        )
        {
            // Null is rejected, but an empty string is accepted without asking the checker, so it
            // stands for no time zone set.
            if (timeZone == null) throw new TimeZoneNotValidException();
            if (timeZone.Length == 0) return;
            // Only a non-empty name reaches the checker, and the checker decides whether it is
            // valid.
            if (!timeZoneChecker.CheckTimeZone(timeZone)) throw new TimeZoneNotValidException();
        }
    }
}
