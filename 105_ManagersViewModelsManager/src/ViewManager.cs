using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace Managers.ViewModelsManager
{
    /// <summary>
    /// Registers the views that the IoC configuration names, through the registerer that the
    /// class factory hands out on the first registration.
    /// </summary>
    public class ViewManager : IViewManager
    {
        private readonly IClassFactory _ClassFactory;
        private IViewRegisterer _ViewRegisterer;

        public ViewManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        private IViewRegisterer ViewRegisterer =>
            _ViewRegisterer ?? (_ViewRegisterer = _ClassFactory.General.Registerers.GenerateViewRegisterer());

        public void RegisterView<TView>()
        {
            ViewRegisterer.RegisterView<TView>();
        }

        public void RegisterView(Type type)
        {
            ViewRegisterer.RegisterView(type);
        }
    }
}
