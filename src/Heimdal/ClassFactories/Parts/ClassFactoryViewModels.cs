/*
 * Resolves any requested view model type straight from the IoC container.
 */
using IoCContainer;

namespace Heimdal.ClassFactories.Parts
{
	public class ClassFactoryViewModels : Interfaces.ClassFactory.General.IClassFactoryViewModels
	{
		public TViewModel Resolve<TViewModel>()
		{
			return IoC.Resolve<TViewModel>();
		}
	}
}
