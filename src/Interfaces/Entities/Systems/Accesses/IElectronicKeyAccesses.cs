namespace Interfaces.Entities.Systems.Accesses
{
    using Base;

    using Types.Entities.Systems;

    /// <summary>
    /// Cylinder access rights for one electronic key.
    /// </summary>
    public interface IElectronicKeyAccesses : IKeyAccesses    // ELEC_ACC
    {
        IElectronicKey ElectronicKey { get; }

        /// <summary>
        /// Hides the base Clone so the copy keeps its electronic-key type.
        /// </summary>
        new IElectronicKeyAccesses Clone(); // "new" keyword not strictly necessary below, but successfully prevents [CS0108] warning from occurring
    }
}
