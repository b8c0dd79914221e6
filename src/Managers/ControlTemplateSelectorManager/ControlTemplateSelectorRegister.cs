/*
 * Registers selector types with the static IoC container, either through its generic registration
 * or as a component mapped onto itself.
 */
using System;
using IoCContainer;
using Interfaces;
using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace Managers.ControlTemplateSelectorManager
{
    public class ControlTemplateSelectorRegister : IControlTemplateSelectorRegister
    {        
        public void RegisterControlTemplateSelector<TControlTemplateSelector>() =>
            IoC.RegisterComponent<TControlTemplateSelector>();

        /// <summary>
        /// This maps the type onto itself and sets per-request instancing explicitly, whereas the
        /// generic overload leaves instancing to the container's default.
        /// </summary>
        public void RegisterControlTemplateSelector(Type t) =>
            IoC.RegisterComponent(new IoCComponent(t, t))
                .Instanced(InstancingMode.PerRequest);
    }
}
