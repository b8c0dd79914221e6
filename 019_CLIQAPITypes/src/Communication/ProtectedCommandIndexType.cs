namespace CLIQAPI.Types.Communication
{
    /// <summary>
    /// Implicit values 0 to 2, so inserting a member shifts the later ones.
    /// </summary>
    public enum ProtectedCommandIndexType
    {
        Short,
        Integer,
        WithBlockNumber
    }
}
