/*
 * Resolves each UI registerer, covering styles, template selectors, commands, frames, views and
 * view models, from the container at call time; no setup or caching happens here, so whether
 * callers share an instance depends only on how each interface is registered.
 */
using Interfaces.ClassFactory.General;
using Interfaces.Managers;
using IoCContainer;

namespace Heimdal.ClassFactories.General
{
    public class ClassFactoryGeneralRegisterers : IClassFactoryGeneralRegisterers
    {
        public ICellStyleSelectorRegister GenerateCellStyleSelectorRegisterer() => 
            IoC.Resolve<ICellStyleSelectorRegister>();

        /// <summary>
        /// Does the same container lookup as the expression-bodied members, written as a block
        /// body.
        /// </summary>
        public ICommandRegister GenerateCommandRegisterer()
        {
            return IoC.Resolve<ICommandRegister>();
        }

        public IDataTemplateSelectorRegister GenerateDataTemplateSelecterRegisterer() => 
            IoC.Resolve<IDataTemplateSelectorRegister>();

        public IControlTemplateSelectorRegister GenerateControlTemplateSelecterRegisterer() => 
            IoC.Resolve<IControlTemplateSelectorRegister>();

        public IFrameRegisterer GenerateFrameRegisterer() => 
            IoC.Resolve<IFrameRegisterer>();

        public IStyleSelectorRegister GenerateStyleSelectorRegisterer() => 
            IoC.Resolve<IStyleSelectorRegister>();

        public IViewRegisterer GenerateViewRegisterer() => 
            IoC.Resolve<IViewRegisterer>();

        public IViewModelRegisterer GenerateViewModelRegisterer() => 
            IoC.Resolve<IViewModelRegisterer>();
    }
}
