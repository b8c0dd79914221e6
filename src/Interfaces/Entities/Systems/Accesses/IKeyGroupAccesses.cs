namespace Interfaces.Entities.Systems.Accesses
{
    using Base;

    using Types.Entities.Systems;

    /// <summary>
    /// Cylinder access rights for a key group.
    /// </summary>
    public interface IKeyGroupAccesses : IKeyAccesses //GROUP_ACC
    {
        new IKeyGroupAccesses Clone();  // "new" keyword not strictly necessary below, but successfully prevents [CS0108] warning from occurring
    }
}
