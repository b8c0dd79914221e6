namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids that the client's get/set value encoder and decoder switch on.
    /// </summary>
    public enum CLIQPreparationConfigurationField
    {
        CLIQConnectMobileVersion = 1,
        CLIQConnectStandardVersion,
        CLIQPCVersion,
        ConfigurationVersion,
        CLIQRemoteVersion,
        CLIQConnectPlusVersion,
        IsVGInstalled,
        MaximumHoursToPrepareCLIQ,
        MaximumHoursToPrepareCLIQVehicle,
        NumberOfCLIQPreparationsAtATime,
        NumberOfCLIQVehiclePreparationsAtATime
    }
}
