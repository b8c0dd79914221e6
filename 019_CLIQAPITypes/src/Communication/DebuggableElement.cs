namespace CLIQAPI.Types.Communication
{
    /// <summary>
    /// Uses the same numbers as the matching CLIQAPIPDPort members, so casts between the two keep
    /// their meaning.
    /// </summary>
    public enum DebuggableElement
    {
        SystemKey = 1,
        Key = 2,
        Cylinder = 3
    }
}
