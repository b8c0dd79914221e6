namespace Types.Wipe
{
    public enum WipeElementType
    {
        /// <summary>
        /// Starts at 1, so a default or zero value matches no member.
        /// </summary>
        Key = 1,
        /// <summary>
        /// Takes the value 2, one after Key.
        /// </summary>
        Cylinder,
        // Other names the callers use.
        LocalUser = 3,
    }
}
