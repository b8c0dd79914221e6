/*
 * Encodes configuration values for the client, with one method per settings group, each switching
 * on a field ID cast to that group's enum. Version strings and counts pass through ToString, flags
 * go through the shared boolean encoder, and backup times are converted from local clock time to a
 * UTC "HH:mm" string. The visualize method accepts fewer IDs than the send method. Any failure
 * inside a method, an unknown ID included, is rethrown as an encoding exception with the ID and
 * value.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    /// <remarks>
    /// Use this because Entities, is there a client that can use 
    /// the Entity to decode the value or is only a transceiver issue
    /// </remarks>
    public static class ClientConfigurationGetSetValueFieldEncoderDecoder
    {
        #region CLIQ preparation value field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeCLIQPreparationValueField(int idField, object value)
        {
            try
            {
                // The int is cast to the enum without a range check, so an ID that matches no case
                // reaches the default branch.
                switch ((Types.CLIQPreparationConfigurationField)idField)
                {
                    case Types.CLIQPreparationConfigurationField.CLIQConnectMobileVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQConnectStandardVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQPCVersion:
                    case Types.CLIQPreparationConfigurationField.ConfigurationVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQRemoteVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQConnectPlusVersion:
                        // ToString on a null value throws, and the catch turns that into an
                        // encoding exception, so a null version is never returned as null.
                        return value.ToString();
                    case Types.CLIQPreparationConfigurationField.IsVGInstalled:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.CLIQPreparationConfigurationField.MaximumHoursToPrepareCLIQ:
                    case Types.CLIQPreparationConfigurationField.MaximumHoursToPrepareCLIQVehicle:
                    case Types.CLIQPreparationConfigurationField.NumberOfCLIQPreparationsAtATime:
                    case Types.CLIQPreparationConfigurationField.NumberOfCLIQVehiclePreparationsAtATime:
                        return value.ToString();
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        /// <summary>
        /// Encode the value field to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeCLIQPreparationValueFieldToVisualize(int idField, object value)
        {
            try
            {
                // Only the four version fields and IsVGInstalled are handled here. The remote,
                // plus, hour and count fields that the send method accepts reach the default
                // branch and end as an encoding exception.
                switch ((Types.CLIQPreparationConfigurationField)idField)
                {
                    case Types.CLIQPreparationConfigurationField.CLIQConnectMobileVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQConnectStandardVersion:
                    case Types.CLIQPreparationConfigurationField.CLIQPCVersion:
                    case Types.CLIQPreparationConfigurationField.ConfigurationVersion:
                        return value.ToString();
                    case Types.CLIQPreparationConfigurationField.IsVGInstalled:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region automatic backup value field

        /// <summary>
        /// Encode the value field
        /// </summary>
        /// <param name="idField">ID value field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value field</returns>
        public static string EncodeAutomaticBackupValueField(int idField, object value)
        {
            try
            {
                switch ((Types.AutomaticBackupConfigurationField)idField)
                {
                    case Types.AutomaticBackupConfigurationField.IsActive:
                    case Types.AutomaticBackupConfigurationField.ShowDialog:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.AutomaticBackupConfigurationField.Time:
                    case Types.AutomaticBackupConfigurationField.TimeIntervalForCLIQBackup:
                        // Unboxing needs a boxed TimeSpan, and any other type throws
                        // InvalidCastException. Only the Hours and Minutes components are read, so
                        // days and seconds are dropped.
                        TimeSpan time = (TimeSpan)value;
                        // The time is pinned to today's date so that the UTC conversion uses
                        // today's offset, daylight saving included. The new DateTime has
                        // Unspecified kind, which ToUniversalTime treats as local time.
                        DateTime dtTimeEncoded = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                            time.Hours, time.Minutes, 0);
                        // The converted time may fall on the previous or next day, but only hour
                        // and minute are kept, so that date shift is lost.
                        dtTimeEncoded = dtTimeEncoded.ToUniversalTime();
                        // Example: 08:30 local on a day at UTC+02:00 becomes 06:30 UTC and is sent
                        // as "06:30". The "00" format keeps two digits, so 7:05 UTC gives "07:05".
                        string encodedValue = dtTimeEncoded.Hour.ToString("00") + ":" + dtTimeEncoded.Minute.ToString("00");

                        return encodedValue;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // A null or wrong-type value, a failed unboxing and an unknown ID all end here.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }

        #endregion

    }
}
