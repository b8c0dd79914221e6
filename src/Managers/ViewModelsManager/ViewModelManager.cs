/*
 * Forwards view-model registration requests to a registerer obtained from the injected class
 * factory. The registerer is created on the first registration call and cached in a field, so
 * later calls reuse the same instance.
 */
using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace Managers.ViewModelsManager
{
    public class ViewModelManager : IViewModelManager
    {
        private IClassFactory _ClassFactory = null;
        private IViewModelRegisterer _ViewModelRegisterer = null;

        /// <summary>
        /// The factory is stored without a null check, so a null factory only fails once the first
        /// registration is made.
        /// </summary>
        public ViewModelManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }



        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IViewModelRegisterer ViewModelRegisterer {
            get {
                if (_ViewModelRegisterer == null) {
                    _ViewModelRegisterer = ClassFactory.General.Registerers.GenerateViewModelRegisterer();
                }
                return _ViewModelRegisterer;
            }
        }



        public void RegisterViewModel<TViewModel>()
        {
            ViewModelRegisterer.Register<TViewModel>();
        }
        public void RegisterViewModel(Type t)
        {
            ViewModelRegisterer.Register(t);
        }
    }
}
