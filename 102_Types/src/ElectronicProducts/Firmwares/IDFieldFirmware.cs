namespace Types.ElectronicProducts.Firmwares
{
    /// <summary>
    /// Identifies an edited field of a firmware; starts at 1, so 0 names no field.
    /// </summary>
    public enum IDFieldFirmware
    {
        Application = 1,
        FileName,
        System,
        PDOptions
    }
}
