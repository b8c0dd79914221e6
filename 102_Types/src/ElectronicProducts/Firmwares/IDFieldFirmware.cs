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
        // The server's field operation takes the notes as field 5 and the active flag as field 6
        // (the firmwares' SetFirmwareField procedure of the schema).
        Notes = 5,
        Active = 6
    }
}
