using System.Windows;
using System.Windows.Controls;

namespace Controls.Lockchart
{
    /// <summary>
    /// What differs between the two axes of the lockchart grid: the definitions, the attached
    /// position and span, and the header controls.
    /// </summary>
    interface ILockchartResizeStrategy<T>
    {
        T CreateDefinition(GridLength length);

        void SetPosition(UIElement element, int position);

        void SetSpan(UIElement element, int span);

        void AppendHeaderControl(DataTemplateSelector templateSelector);

        void RemoveLastHeaderControl();
    }
}
