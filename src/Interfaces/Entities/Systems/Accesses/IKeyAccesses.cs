/*
 * Access rights of one key, identified by IDKey, within a system and an installation. Rights are
 * kept per cylinder ID: SetAccess records the access type for a cylinder and GetAccess reads it
 * back.
 */
namespace Interfaces.Entities.Systems.Accesses
{
    using Base;

    using Installation;

    using Types.Accesses;

    public interface IKeyAccesses : IEntityCompositeIdentifiable, ICopyableEntity<IKeyAccesses>
    {
        int Ref_IDInstallation { set; }
        IInstallation Installation { get; }
        int Ref_IDSystem { set; }
        ISystem System { get; }
        KeyAccessesKeyType KeyType { get; }
        int IDKey { get; set; }

        void SetAccess(int cylinderId, KeyAccessType accessType);

        KeyAccessType GetAccess(int cylinderId);
    }
}
