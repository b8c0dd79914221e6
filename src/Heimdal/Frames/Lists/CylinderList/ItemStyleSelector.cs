/*
 * Picks an item container style by first looking up the item's runtime type in Styles. It falls
 * back to DefaultStyle, then to the RadListBoxItemStyle resource found from the container.
 */
using System.Windows;
using System.Windows.Controls;

namespace Heimdal.Frames.Lists.CylinderList
{
    public class ItemStyleSelector : StyleSelector
    {
        private const string DefaultItemStyleResourceKey = "RadListBoxItemStyle";
        public Style DefaultStyle { get; set; }
        public ResourceDictionary Styles { get; } = new ResourceDictionary();
        
        public override Style SelectStyle(object item, DependencyObject container)
        {
            return (Style)Styles[item.GetType()] ?? DefaultStyle
                ?? (container as FrameworkElement)?.FindResource(DefaultItemStyleResourceKey) as Style;
        }
    }
}
