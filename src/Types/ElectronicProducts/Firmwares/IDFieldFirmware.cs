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
        PDOptions,
        // The server's field operation takes the notes as field 5, the active flag as field 6 and
        // the unreleased and CLIQ Go features as fields 7 and 8 (the firmwares' SetFirmwareField
        // procedure of the schema).
        Notes = 5,
        Active = 6,
        Unreleased = 7,
        SupportCLIQGo = 8
    }
}
