/*
 * Declares a factory method for each registerer kind: cell style, style, data template and control
 * template selectors, commands, frames, views and view models. Two of the method names spell the
 * word Selecter.
 */
using Interfaces.Managers;

namespace Interfaces.ClassFactory.General
{
    public interface IClassFactoryGeneralRegisterers
    {
        ICellStyleSelectorRegister GenerateCellStyleSelectorRegisterer();
        ICommandRegister GenerateCommandRegisterer();
        IDataTemplateSelectorRegister GenerateDataTemplateSelecterRegisterer();
        IControlTemplateSelectorRegister GenerateControlTemplateSelecterRegisterer();
        IFrameRegisterer GenerateFrameRegisterer();
        IStyleSelectorRegister GenerateStyleSelectorRegisterer();
        IViewRegisterer GenerateViewRegisterer();
        IViewModelRegisterer GenerateViewModelRegisterer();
    }
}
