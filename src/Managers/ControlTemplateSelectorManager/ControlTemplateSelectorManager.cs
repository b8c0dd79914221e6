/*
 * Forwards template-selector registration, by generic type or by a Type object, to a register that
 * the injected class factory supplies on first use and that this instance then keeps and reuses.
 */
using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces;
using IoCContainer;

namespace Managers.ControlTemplateSelectorManager
{
    public class ControlTemplateSelectorManager : IControlTemplateSelectorManager
    {
        IClassFactory _ClassFactory;
        IControlTemplateSelectorRegister _ControlTemplateSelectorRegister;

        public ControlTemplateSelectorManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        IClassFactory ClassFactory => _ClassFactory;

        IControlTemplateSelectorRegister ControlTemplateSelectorRegisterer
        {
            get
            {
                // The register is requested on first access rather than in the constructor, so the
                // factory is only consulted once a registration happens; if it returned null, the
                // next access would ask again.
                if (_ControlTemplateSelectorRegister == null)
                    _ControlTemplateSelectorRegister = ClassFactory.General.Registerers.GenerateControlTemplateSelecterRegisterer();

                return _ControlTemplateSelectorRegister;
            }
        }

        public void RegisterControlTemplateSelector<TControlTemplateSelector>() =>
            ControlTemplateSelectorRegisterer.RegisterControlTemplateSelector<TControlTemplateSelector>();

        /// <summary>
        /// This is the non-generic form, for selector types known only at run time.
        /// </summary>
        public void RegisterControlTemplateSelector(Type t) =>
            ControlTemplateSelectorRegisterer.RegisterControlTemplateSelector(t);
    }
}
