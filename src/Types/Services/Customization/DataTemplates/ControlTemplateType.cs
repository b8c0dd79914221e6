/*
 * Two enums that each hold only None, which is therefore their default 0.
 */
namespace Types.Services.Customization.DataTemplates
{
    public enum ControlTemplateType
    { 
        None
    }
    
    public enum ControlTemplatesSelector
    {
        None
    }
}
