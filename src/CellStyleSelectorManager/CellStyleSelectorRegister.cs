/*
 * Registers style selector types with the static IoC container.
 */
using System;
using IoCContainer;
using Interfaces.Managers;

namespace CellStyleSelectorManager
{
    public class CellStyleSelectorRegister : ICellStyleSelectorRegister
    {

        public void RegisterStyleSelector<TStyleSelector>()
        {
           IoCContainer.IoC.RegisterComponent<TStyleSelector>();
        }

        public void RegisterStyleSelector(Type t)
        {
            // The type is registered as both service and implementation and marked singleton; the
            // generic overload sets no instancing mode here.
            IoCContainer.IoC.RegisterComponent(new IoCComponent(t, t)).Instanced(InstancingMode.Singleton);
        }


    }
}
