/*
 * Creates entity objects and entity collections. Single entities and lockings come from the IoC
 * container, while the list, composite list and view types are constructed directly with new. The
 * two list types receive the IClassFactory resolved from the container, and the view wraps the
 * list passed in.
 */
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Collections;
using Collections;
using DesktopLibrary.Collections;
using IoCContainer;

namespace Heimdal.ClassFactories.Parts
{
	public class ClassFactoryEntities : IClassFactoryEntities
	{
		public T GenerateEntity<T>() => IoC.Resolve<T>();
	    public IEntityList<T> GenerateEntityList<T>() => new Collections.EntityList<T>(IoC.Resolve<IClassFactory>());
        public IEntityCompositeList<T> GenerateEntityCompositeList<T>() => new EntityCompositeList<T>(IoC.Resolve<IClassFactory>());
        public IEntityView<T> GenerateEntityView<T>(IEntityList<T> entityList) => new EntityViewDesktop<T>(entityList);
        public Interfaces.Entities.Misc.IEntityLockings GenerateEntityLockings() => IoC.Resolve<Interfaces.Entities.Misc.IEntityLockings>();
        public Interfaces.Entities.Misc.IEntityLockings GenerateEntityLockings(Interfaces.Entities.Systems.ISystem system) => IoC.Resolve<Interfaces.Entities.Misc.IEntityLockings>(new IoCParameterData("system", system));
    }
}
