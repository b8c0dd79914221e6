/*
 * Holds one context option collection for a menu. The collection is created empty through the
 * class factory's customization service at construction and can be replaced through Items, while
 * the factory stays readable through ClassFactory.
 */
using Interfaces.ClassFactory;
using Interfaces.UI.ContextOptions;
using UIModel.Base;

namespace CustomizationServices.ContextOptionsService
{
    public class ContextMenuCollection:UIBase, IContextMenuCollection
    {
        private IClassFactory _ClassFactory;

        private IContextOptionCollection _Items;

        public ContextMenuCollection( IClassFactory classFactory)
        {
            _ClassFactory = classFactory;

            // Items starts as a fresh collection rather than null, so callers can add to it right
            // after construction.
            _Items = _ClassFactory.Services.Customization.GenerateContextOptionCollection();

        } 

        public  IContextOptionCollection Items { get => _Items; set => _Items = value; } 

        public IClassFactory ClassFactory { get => _ClassFactory; }
    }
}
