using System.Windows;
using System.Windows.Controls;

namespace Heimdal.Frames.Lists.CylinderList
{
    /// <summary>
    /// Picks a row's template by the row's exact runtime type, as ItemStyleSelector picks its
    /// style; falls back to DefaultTemplate.
    /// </summary>
    public class ItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }

        public ResourceDictionary Templates { get; } = new ResourceDictionary();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return (item == null ? null : (DataTemplate)Templates[item.GetType()]) ?? DefaultTemplate;
        }
    }
}
