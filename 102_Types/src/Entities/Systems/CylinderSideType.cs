namespace Types.Entities.Systems
{
    /// <summary>
    /// Unknown is 0 and None is 1, so "no side" is distinct from unset.
    /// </summary>
    public enum CylinderSideType
    {
        Unknown = 0,
        None = 1,
        KeyLess = 2,
        Mechanical = 3,
        Electronic = 4
    }
}
