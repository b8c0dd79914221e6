/*
 * Registers style-selector types with the IoC container, either by a generic type parameter or by
 * a runtime Type.
 */
using Interfaces.Managers;
using IoCContainer;

namespace StyleSelectorManager
{
    public class StyleSelectorRegister : IStyleSelectorRegister
    {
        public void RegisterStyleSelector<TStyleSelector>()
        {
            IoC.RegisterComponent<TStyleSelector>();
        }

        /// <summary>
        /// Registers t as both the service and its implementation, resolved as one shared singleton
        /// instance.
        /// </summary>
        public void RegisterStyleSelector(System.Type t)
        {
            IoC.RegisterComponent(new IoCComponent(t, t))
                .Instanced(InstancingMode.Singleton);
        }
    }
}
