/*
 * Checks a device's time status byte for two flags: 0x80 means the time is not set and 0x40 means
 * a quartz failure. Validate throws CliqDeviceException for a set flag, checking the time flag
 * first, so a byte with both bits reports only that one. ValidateWithMessage does not throw.
 * Instead it returns a description of every set flag, each with its error code formatted by ToHex,
 * or an empty string when neither bit is set.
 */
using System.Linq;
using CLIQAPIBasicCommands.Diagnostics.Parser.Validator.Exception;
using CLIQAPIBasicCommands.Extensions;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Validator;

public class CliqTimeResponseParserValidator : ICliqByteValidator
{
    private const byte TimeNotSetFlag = 0x80;
    private const string DeviceTimeIsNotSetMessage = "Device time is not set";
    private const int DeviceTimeNotSetErrorCode = 0x0301;

    private const byte NoQuartzFlag = 0x40;
    private const string DeviceQuartzFailureMessage = "Device quartz failure";
    private const int DeviceQuartzFailureErrorCode = 0x0302;

    public void Validate(byte timeBitStatus)
    {
        TimeNotSetValidation(timeBitStatus);
        NoQuartzValidation(timeBitStatus);
    }

    public string ValidateWithMessage(byte timeBitStatus)
    {
        var messages = new[]
        {
            TimeNotSetValidationWithMessage(timeBitStatus),
            NoQuartzValidationWithMessage(timeBitStatus)
        };

        // Empty entries are dropped before joining, e.g. 0xC0 yields both messages separated by ",
        // ", while 0x40 yields only the quartz message.
        return string.Join(", ", messages.Where(s => !string.IsNullOrEmpty(s)));
    }

    private static void TimeNotSetValidation(byte timeBitStatus)
    {
        if ((timeBitStatus & TimeNotSetFlag) == TimeNotSetFlag)
            throw new CliqDeviceException(DeviceTimeIsNotSetMessage, DeviceTimeNotSetErrorCode);
    }

    private static string TimeNotSetValidationWithMessage(byte timeBitStatus)
    {
        // An empty string marks this check as passed so the caller's filter removes it.
        if ((timeBitStatus & TimeNotSetFlag) != TimeNotSetFlag)
            return string.Empty;

        return $"{DeviceTimeIsNotSetMessage}: {DeviceTimeNotSetErrorCode.ToHex()}";
    }

    private static void NoQuartzValidation(byte timeBitStatus)
    {
        if ((timeBitStatus & NoQuartzFlag) == NoQuartzFlag)
            throw new CliqDeviceException(DeviceQuartzFailureMessage, DeviceQuartzFailureErrorCode);
    }

    private static string NoQuartzValidationWithMessage(byte timeBitStatus)
    {
        if ((timeBitStatus & NoQuartzFlag) != NoQuartzFlag)
            return string.Empty;
        return $"{DeviceQuartzFailureMessage}: {DeviceQuartzFailureErrorCode.ToHex()}";
    }
}
