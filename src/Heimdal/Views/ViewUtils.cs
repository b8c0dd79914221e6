/*
 * Turns a flag into WPF visibility, where Collapsed also frees the element's layout space.
 */
using System.Windows;

namespace Heimdal.Views
{
    public static class ViewUtils
    {
        public static Visibility BooleanToVisibilityConverter(bool visible) 
        {
            if (visible) return Visibility.Visible; else return Visibility.Collapsed;
        }
    }
}
