using System;
using Interfaces.Managers;
using IoCContainer;

namespace Managers.ViewModelsManager
{
    public class ViewRegisterer : IViewRegisterer
    {
        public void RegisterView<TView>()
        {
            IoC.RegisterComponent<TView>();
        }

        public void RegisterView(Type t)
        {
            // A view is shown once: every resolve creates a new one.
            IoC.RegisterComponent(t, t, InstancingMode.Instanced);
        }
    }
}
