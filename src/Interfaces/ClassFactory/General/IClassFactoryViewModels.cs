/*
 * Resolves a view model of any type TViewModel the caller requests.
 */
namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryViewModels
    {
        TViewModel Resolve<TViewModel>();
    }
}
