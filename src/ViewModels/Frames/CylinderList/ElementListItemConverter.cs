using System;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// Turns an element read from the server into its list row through the given function.
    /// </summary>
    public class ElementListItemConverter<TElement> : IElementListItemConverter<TElement, IFilterableListBoxItem>
    {
        private readonly Func<TElement, IFilterableListBoxItem> _convert;

        public ElementListItemConverter(Func<TElement, IFilterableListBoxItem> convert)
        {
            _convert = convert;
        }

        public IFilterableListBoxItem Convert(TElement element) => _convert(element);
    }
}
