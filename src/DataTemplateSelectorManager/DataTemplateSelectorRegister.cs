/*
 * Registers data template selector types with the static IoC container.
 */
namespace DataTemplateSelectorManager
{
    using global::System;
    using global::Interfaces.Managers;
    using IoCContainer;

    public class DataTemplateSelectorRegister : IDataTemplateSelectorRegister
    {
        #region IDataTemplateSelectorRegister Members

        public void RegisterDataTemplateSelector<TDataTemplateSelector>()
        {
            IoC.RegisterComponent<TDataTemplateSelector>();
        }

        public void RegisterDataTemplateSelector(Type t)
        {
            // The Type overload maps the type to itself and marks it singleton, so one shared
            // instance is resolved; the generic overload sets no instancing mode here.
            IoC.RegisterComponent(new IoCComponent(t, t)).Instanced(InstancingMode.Singleton);
        }
        #endregion IDataTemplateSelectorRegister Members
    }
}
