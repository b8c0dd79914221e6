namespace CLIQAPI.Types.Communication
{
    /// <summary>
    /// Implicit values 0 to 2, so inserting a member shifts the later ones.
    /// </summary>
    public enum ProtectedCommandIndexType
    {
        Short,
        Integer,
        WithBlockNumber,
        /// <summary>
        /// The same types by number, as the diagnostics command factory names them.
        /// </summary>
        Zero = Short,
        One = Integer,
        Two = WithBlockNumber
    }
}
