namespace Types.Accesses
{
    /// <summary>
    /// The access of one key to one cylinder. Callers only store and pass it on, so no value has a
    /// name yet; the default is no access.
    /// </summary>
    public enum KeyAccessType
    {
    }
}
