/*
 * Creates entities and the list, composite-list and view wrappers that hold them.
 * GenerateEntityView wraps an existing IEntityList, and entity lockings can be made with or
 * without an ISystem.
 */
using Interfaces.Collections;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;

namespace Interfaces.ClassFactory.Parts
{
    public interface IClassFactoryEntities
    {
        T GenerateEntity<T>();
        IEntityList<T> GenerateEntityList<T>();
        IEntityCompositeList<T> GenerateEntityCompositeList<T>();
        IEntityView<T> GenerateEntityView<T>(IEntityList<T> entityList);

        IEntityLockings GenerateEntityLockings();
        IEntityLockings GenerateEntityLockings(ISystem system);
    }
}
