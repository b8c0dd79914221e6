namespace Types.Entities.Misc
{
    /// <summary>
    /// Kind of input control, with Unknown at zero.
    /// </summary>
    public enum UserControlType
    {
        Unknown = 0,
        RadioButton = 1,
        TextBox = 2,
        ComboBox = 3,
        CheckBox = 4
    }
}
