/*
 * Encodes electronic product values for the client, with one send method and one visualize method
 * for each field group: general, option, list size, key firmware data setting and three motor
 * driver sections. Each method switches on the field ID and returns the value through ToString, a
 * string cast or the shared boolean encoder, which yields "T" or "F". The general visualize method
 * also turns RTF comments into plain text. The motor driver methods accept any ID inside an
 * inclusive range instead of listing cases. Every method rethrows any exception, an unknown ID
 * included, as an encoding exception holding the ID and value.
 */
namespace Transceivers.Online.GetSetValueFieldEncodersDecoders
{
    using System;
    using System.Windows.Forms;

    using CustomExceptions.Online.Validation.GetFieldValues;

    using Types = Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;

    /// <summary>
    /// Convert Model to View or View to Client
    /// </summary>
    public static class ClientElectronicProductsGetSetValueFieldEncoderDecoder
    {
        #region general field

        /// <summary>
        /// Encode the general field value
        /// </summary>
        /// <param name="idField">ID General field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded General field value</returns>
        public static string EncodeValueGeneralField(int idField, object value)
        {
            // Everything in the try, including the invalid-ID exception thrown from default, is
            // replaced by the encoding exception in the catch, so callers see only that type.
            try
            {
                // The switch is on the raw int, with enum members cast to int as case labels, so
                // no enum conversion of the ID takes place.
                switch (idField)
                {
                    case (int)Types.ElectronicProductField.InternalName:
                        // A string cast leaves a null value as null, so a null name is returned as
                        // null. A non-string value throws and becomes an encoding exception.
                        return (string)value;
                    case (int)Types.ElectronicProductField.CylinderFactor:
                        // ToString accepts any type, so numbers of any width pass, while a null
                        // value throws and is rewrapped.
                        return value.ToString();
                    case (int)Types.ElectronicProductField.SlotKeyFactor:
                        return value.ToString();
                    case (int)Types.ElectronicProductField.KeyValidations:
                        return value.ToString();
                    // This KeyFirmwaresDuplication is the general-field member and is sent as
                    // text. The option group has a member with the same name that is encoded as a
                    // boolean.
                    case (int)Types.ElectronicProductField.KeyFirmwaresDuplication:
                        return value.ToString();
                    case (int)Types.ElectronicProductField.KeyActivityLogRetention:
                        return value.ToString();
                    case (int)Types.ElectronicProductField.Deleted:
                        // The shared encoder unboxes to bool. A null or non-bool value makes it
                        // throw its own encoding exception, which this method's catch replaces.
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case (int)Types.ElectronicProductField.Comments:
                        // Comments are sent as stored, RTF markup included; only the visualize
                        // method strips it.
                        return (string)value;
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

        #region option field

        /// <summary>
        /// Encode the option field value
        /// </summary>
        /// <param name="idField">ID Option field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded Option field value</returns>
        public static string EncodeValueOptionField(int idField, object value)
        {
            try
            {
                // The int is cast to the option enum without validation, so IDs with no case reach
                // default.
                switch ((Types.ElectronicProductOptionField)idField)
                {
                    case Types.ElectronicProductOptionField.AllTypeOfMasters:
                        // The four master-count options are sent through ToString here, while the
                        // visualize method requires them to already be strings.
                        return value.ToString();
                    case Types.ElectronicProductOptionField.CompanyMaster:
                        return value.ToString();
                    case Types.ElectronicProductOptionField.UserMaster:
                        return value.ToString();
                    case Types.ElectronicProductOptionField.CycleMaster:
                        return value.ToString();
                    case Types.ElectronicProductOptionField.EngineeringMaster:
                    case Types.ElectronicProductOptionField.ProMaster:
                    case Types.ElectronicProductOptionField.ResetHitsMaster:
                    case Types.ElectronicProductOptionField.HotelMaster:
                    case Types.ElectronicProductOptionField.HotelGuestCardkeyMaster:
                    case Types.ElectronicProductOptionField.CompanyEngineeringMaster:
                    case Types.ElectronicProductOptionField.CompanyProMaster:
                    case Types.ElectronicProductOptionField.CompanyHotelMaster:
                    case Types.ElectronicProductOptionField.CompanyAccountingMaster:
                    case Types.ElectronicProductOptionField.AccountingMaster:
                    case Types.ElectronicProductOptionField.AdvancedProgrammingMaster:
                    case Types.ElectronicProductOptionField.IncreasedSecurityMaster:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.ElectronicProductOptionField.MinimumNetVersion:
                        // MinimumNetVersion goes through ToString, so whatever type the caller
                        // stores, its default text form is sent.
                        return value.ToString();
                    case Types.ElectronicProductOptionField.OperationalMode:
                    case Types.ElectronicProductOptionField.OperationalTasks:
                    case Types.ElectronicProductOptionField.AutomaticTimeZone:
                    case Types.ElectronicProductOptionField.ActivityLog:
                    case Types.ElectronicProductOptionField.KeyFirmwaresDuplication:
                        // Example: false for ActivityLog is sent as "F".
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.ElectronicProductOptionField.ParametersValidity:
                        return value.ToString();
                    case Types.ElectronicProductOptionField.Other:
                        // Other is a flag encoded as "T" or "F", while its companion OtherValue
                        // below is sent as text.
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.ElectronicProductOptionField.OtherValue:
                        return value.ToString();
                    case Types.ElectronicProductOptionField.CalSci:
                    case Types.ElectronicProductOptionField.InstaKeyMemory:
                    case Types.ElectronicProductOptionField.IgnoreCCMCAuthorization:
                    case Types.ElectronicProductOptionField.DynamicCipherMagnetics:
                    case Types.ElectronicProductOptionField.DynamicCipherElectronics:
                        return ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                    case Types.ElectronicProductOptionField.KeyProgrammingTools:
                        // KeyProgrammingTools is accepted here but has no case in the visualize
                        // method, where its ID goes to default.
                        return value.ToString();
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // A non-bool value in a flag branch fails inside the shared encoder, and that
                // exception is replaced here as well.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region list size field

        /// <summary>
        /// Encode the list size field value
        /// </summary>
        /// <remarks>
        /// This method does not understand the value, anyway, for custom Logic,
        /// create a similar method 
        /// </remarks>
        /// <param name="idField">ID Option field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueListSizeField(int idField, object value)
        {
            try
            {
                // Every list size is sent through ToString whatever its type; the visualize method
                // casts to string instead.
                switch ((Types.ProductListSizes)idField)
                {
                    case Types.ProductListSizes.ElectronicButtons:
                    case Types.ProductListSizes.Cylinders:
                    case Types.ProductListSizes.SlotKeys:
                    case Types.ProductListSizes.InstaKeys:
                    case Types.ProductListSizes.Priorities:
                    case Types.ProductListSizes.RFCodes:
                        // Example: a boxed int 250 for Cylinders is sent as "250", with no range
                        // or unit check.
                        return value.ToString();
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // Null values and unknown list IDs both end here.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region key firmware data settings field

        /// <summary>
        /// Encode the electronic key field value
        /// </summary>
        /// <param name="idField">ID Option field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded Option field value</returns>
        public static string EncodeValueKeyFirmwareDataSettingsField(int idField, object value)
        {
            try
            {
                // The three key firmware data settings follow the same pattern: ToString here and
                // a string cast in the visualize method.
                switch ((Types.ProductKeyFirmwareDataSettingType)idField)
                {
                    case Types.ProductKeyFirmwareDataSettingType.Lock:
                    case Types.ProductKeyFirmwareDataSettingType.InstalledBattery:
                    case Types.ProductKeyFirmwareDataSettingType.BatteryVoltageMeasurement:
                        // A boxed numeric setting such as 3 is sent as "3"; null throws and is
                        // rewrapped.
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
        #endregion

        #region Motor Driver 1 field

        /// <summary>
        /// Encode the Motor Driver 1 field value
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver1Field(int idField, object value)
        {
            try
            {
                // Any int between Current and HallSensorsSupervisionMethod, both included, is
                // accepted, whether or not an enum member has that value. The bounds come from the
                // numeric values of those two members, so renumbering the enum changes which IDs
                // pass. Example: if Current were 0 and the last member 9, ID 4 would return
                // value.ToString() and ID 10 would throw.
                return (idField >= (int)Types.MotorDriver1SectionField.Current && idField <= (int)Types.MotorDriver1SectionField.HallSensorsSupervisionMethod)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                // Both an out-of-range ID and a null value, whose ToString throws, reach this
                // catch.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region Motor Driver 2 field

        /// <summary>
        /// Encode the Motor Driver 2 field value
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver2Field(int idField, object value)
        {
            try
            {
                // Driver 2 uses its own enum, with LinearHallSensorAdjustmentNominalValue as the
                // upper bound of the same inclusive check.
                return (idField >= (int)Types.MotorDriver2SectionField.Current && idField <= (int)Types.MotorDriver2SectionField.LinearHallSensorAdjustmentNominalValue)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region Motor Driver 3 field

        /// <summary>
        /// Encode the Motor Driver 3 field value
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver3Field(int idField, object value)
        {
            try
            {
                // Driver 3 uses the same inclusive bounds check as driver 1, against its own enum.
                return (idField >= (int)Types.MotorDriver3SectionField.Current && idField <= (int)Types.MotorDriver3SectionField.HallSensorsSupervisionMethod)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region to string methods

        #region encode value for visualizer

        #region general field

        /// <summary>
        /// Encode general field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID General field value</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded general field value</returns>
        public static string EncodeValueGeneralFieldToVisualize(int idField, object value)
        {
            try
            {   
                // Declared without a value. Each case assigns it before break and default throws,
                // so it is definitely assigned at the return.
                string encodedValue;

                switch (idField)
                {
                    case (int)Types.ElectronicProductField.InternalName:
                        // InternalName is cast, not converted, so it is the only general field
                        // here where null gives a null result instead of an exception or an empty
                        // string.
                        encodedValue = (string)value;
                        break;
                    case (int)Types.ElectronicProductField.CylinderFactor:
                    case (int)Types.ElectronicProductField.SlotKeyFactor:
                    case (int)Types.ElectronicProductField.KeyValidations:
                    case (int)Types.ElectronicProductField.KeyFirmwaresDuplication:
                    case (int)Types.ElectronicProductField.KeyActivityLogRetention:
                        // The five numeric fields share one ToString branch here; the send method
                        // has separate cases with the same result.
                        encodedValue = value.ToString();
                        break;
                    case (int)Types.ElectronicProductField.Deleted:
                        // Deleted becomes "T" or "F", and a null value throws in the shared
                        // encoder.
                        encodedValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                        break;
                    case (int)Types.ElectronicProductField.Comments:
                        // A null comment is shown as empty and a plain-text one as it is; only RTF
                        // content is converted.
                        encodedValue = (string)value ?? "";
                        // Only values that begin with the RTF header "{\rtf", after trimming, are
                        // parsed; anything else is kept as it is.
                        if (value != null && ((string)value).Trim().StartsWith("{\\rtf"))
                        {
                            // Setting Rtf parses the markup and Text yields the plain text, and
                            // the using disposes the control right away. Malformed RTF makes the
                            // setter throw, which ends as an encoding exception. Because of the
                            // Trim above, a value with leading whitespace before the header is
                            // still parsed.
                            using (RichTextBox rtb = new RichTextBox { Rtf = ((string)value) })
                            {
                                encodedValue = rtb.Text;
                            }
                        }
                        break;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }

                return encodedValue;
            }
            catch
            {
                // A failed RichTextBox parse, a wrong value type and an unknown ID all arrive
                // here.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region option field

        /// <summary>
        /// Encode option field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID Option field value</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded general option value</returns>
        public static string EncodeValueOptionFieldToVisualize(int idField, object value)
        {
            try
            {
                string encodedValue;

                // The option IDs are grouped as in the send method, but number-like options are
                // cast to string here instead of converted.
                switch (idField)
                {
                    case (int)Types.ElectronicProductOptionField.AllTypeOfMasters:
                    case (int)Types.ElectronicProductOptionField.CompanyMaster:
                    case (int)Types.ElectronicProductOptionField.UserMaster:
                    case (int)Types.ElectronicProductOptionField.CycleMaster:
                        // This is a string cast instead of ToString. A boxed number or other type
                        // throws InvalidCastException and ends as an encoding exception, while
                        // null is returned as null.
                        encodedValue = (string)value;
                        break;
                    case (int)Types.ElectronicProductOptionField.EngineeringMaster:
                    case (int)Types.ElectronicProductOptionField.ProMaster:
                    case (int)Types.ElectronicProductOptionField.ResetHitsMaster:
                    case (int)Types.ElectronicProductOptionField.HotelMaster:
                    case (int)Types.ElectronicProductOptionField.HotelGuestCardkeyMaster:
                    case (int)Types.ElectronicProductOptionField.CompanyEngineeringMaster:
                    case (int)Types.ElectronicProductOptionField.CompanyProMaster:
                    case (int)Types.ElectronicProductOptionField.CompanyHotelMaster:
                    case (int)Types.ElectronicProductOptionField.CompanyAccountingMaster:
                    case (int)Types.ElectronicProductOptionField.AccountingMaster:
                    case (int)Types.ElectronicProductOptionField.AdvancedProgrammingMaster:
                    case (int)Types.ElectronicProductOptionField.IncreasedSecurityMaster:
                        // Master flags are shown in the same "T"/"F" form that is sent, so the GUI
                        // receives the encoded codes rather than true or false.
                        encodedValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                        break;
                    case (int)Types.ElectronicProductOptionField.MinimumNetVersion:
                        // MinimumNetVersion must be a string here, although the send method takes
                        // any type through ToString.
                        encodedValue = (string)value;
                        break;
                    case (int)Types.ElectronicProductOptionField.OperationalMode:
                    case (int)Types.ElectronicProductOptionField.OperationalTasks:
                    case (int)Types.ElectronicProductOptionField.AutomaticTimeZone:
                    case (int)Types.ElectronicProductOptionField.ActivityLog:
                    case (int)Types.ElectronicProductOptionField.KeyFirmwaresDuplication:
                        encodedValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                        break;
                    case (int)Types.ElectronicProductOptionField.ParametersValidity:
                        // ParametersValidity, and OtherValue below, likewise need string values
                        // for display.
                        encodedValue = (string)value;
                        break;
                    case (int)Types.ElectronicProductOptionField.Other:
                        encodedValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                        break;
                    case (int)Types.ElectronicProductOptionField.OtherValue:
                        encodedValue = (string)value;
                        break;
                    case (int)Types.ElectronicProductOptionField.CalSci:
                    case (int)Types.ElectronicProductOptionField.InstaKeyMemory:
                    case (int)Types.ElectronicProductOptionField.IgnoreCCMCAuthorization:
                    case (int)Types.ElectronicProductOptionField.DynamicCipherMagnetics:
                    case (int)Types.ElectronicProductOptionField.DynamicCipherElectronics:
                        encodedValue = ClientGetSetValueFieldEncoderDecoder.EncodeBooleanValue(value);
                        break;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }

                return encodedValue;
            }
            catch
            {
                // Every failure is rewrapped with the original int ID, so the exception carries
                // the number even when it matches no enum member.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region list size field

        /// <summary>
        /// Encode list size field value to Visualize in GUI
        /// </summary>
        /// <remarks>
        /// This method does not understand the value, anyway, for custom Logic,
        /// create a similar method 
        /// </remarks>
        /// <param name="idField">ID list size field value</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded list size field value</returns>
        public static string EncodeValueListSizesFieldToVisualize(int idField, object value)
        {
            try
            {
                // Values here must already be strings, unlike in the send method, which converts
                // with ToString.
                switch ((Types.ProductListSizes)idField)
                {
                    case Types.ProductListSizes.ElectronicButtons:
                    case Types.ProductListSizes.Cylinders:
                    case Types.ProductListSizes.SlotKeys:
                    case Types.ProductListSizes.InstaKeys:
                    case Types.ProductListSizes.Priorities:
                    case Types.ProductListSizes.RFCodes:
                        // Example: "250" is returned as "250", but a boxed int 250 fails the cast
                        // and raises an encoding exception.
                        return (string)value;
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

        #region key firmware data settings field

        /// <summary>
        /// Encode key firmware data settings field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID key firmware data settings field value</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded key firmware data settings field value</returns>
        public static string EncodeValueKeyFirmwareDataSettingsFieldToVisualize(int idField, object value)
        {
            try
            {
                switch ((Types.ProductKeyFirmwareDataSettingType)idField)
                {
                    case Types.ProductKeyFirmwareDataSettingType.Lock:
                    case Types.ProductKeyFirmwareDataSettingType.InstalledBattery:
                    case Types.ProductKeyFirmwareDataSettingType.BatteryVoltageMeasurement:
                        // A string cast, so a null setting is returned as null and a non-string
                        // one becomes an encoding exception.
                        return (string)value;
                    default:
                        throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
                }
            }
            catch
            {
                // A boxed number fails the string cast here, even though the send method accepts
                // it.
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region Motor Driver 1 field

        /// <summary>
        /// Encode the Motor Driver 1 field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver1FieldToVisualize(int idField, object value)
        {
            try
            {
                // This is the visualize form of the driver 1 range check, and it returns the same
                // text as the send method.
                return (idField >= (int)Types.MotorDriver1SectionField.Current && idField <= (int)Types.MotorDriver1SectionField.HallSensorsSupervisionMethod)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region Motor Driver 2 field

        /// <summary>
        /// Encode the Motor Driver 2 field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver2FieldToVisualize(int idField, object value)
        {
            try
            {
                // Gives the same result as EncodeValueMotorDriver2Field for every ID and value.
                return (idField >= (int)Types.MotorDriver2SectionField.Current && idField <= (int)Types.MotorDriver2SectionField.LinearHallSensorAdjustmentNominalValue)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion

        #region Motor Driver 3 field

        /// <summary>
        /// Encode the Motor Driver 3 field value to Visualize in GUI
        /// </summary>
        /// <param name="idField">ID field</param>
        /// <param name="value">Original value</param>
        /// <returns>Encoded value</returns>
        public static string EncodeValueMotorDriver3FieldToVisualize(int idField, object value)
        {
            try
            {
                // Gives the same result as EncodeValueMotorDriver3Field for every ID and value.
                return (idField >= (int)Types.MotorDriver3SectionField.Current && idField <= (int)Types.MotorDriver3SectionField.HallSensorsSupervisionMethod)
                    ? value.ToString()
                    : throw new OnlineValidationGetFieldValueIDFieldNotValidException(idField);
            }
            catch
            {
                throw new OnlineValidationGetFieldValueEncodingException(idField, value);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
