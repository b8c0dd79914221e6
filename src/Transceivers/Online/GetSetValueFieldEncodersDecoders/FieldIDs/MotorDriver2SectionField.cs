namespace Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs
{
    /// <summary>
    /// Field ids of a motor driver section; the encoder accepts the closed range from the first to the last member.
    /// </summary>
    public enum MotorDriver2SectionField
    {
        Current = 1,
        // The last field the section's field command sends.
        LinearHallSensorAdjustmentNominalValue = 17
    }
}
