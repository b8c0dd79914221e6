using Interfaces.Entities.Systems;

namespace Types.Programming
{
    public static class ProgrammingElectronicKeyExtensions
    {
        /// <summary>
        /// The key as marked for programming: its id, CLIQ Connect flag and key group.
        /// </summary>
        public static ProgrammingElectronicKey ToProgrammingElectronicKey(this IElectronicKey key)
            => new ProgrammingElectronicKey(key.ID, key.ForCLIQConnect, key.Ref_IDKeyGroup);
    }
}
