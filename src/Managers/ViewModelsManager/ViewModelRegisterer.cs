/*
 * Registers view-model types with the static IoC container, given either as a generic argument or
 * as a runtime Type.
 */
using System;
using Interfaces.Managers;
using IoCContainer;

namespace Managers.ViewModelsManager
{
    public class ViewModelRegisterer : IViewModelRegisterer
    {
        public void Register<TViewModel>()
        {
            IoC.RegisterComponent<TViewModel>();
        }
        public void Register(Type t)
        {
            // The type serves as both service and implementation, registered in instance mode.
            IoC.RegisterComponent(new IoCComponent(t,t)).Instanced(InstancingMode.Instance);
        }
    }
}
