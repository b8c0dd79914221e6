/*
 * Keeps an observable list of context-option collections for the fast buttons; replacing the whole
 * list raises a change notification through Changed, while adds and removes rely on
 * ObservableCollection's own events.
 */
using Interfaces.UI.ContextOptions;
using System.Collections.ObjectModel;
using UIModel.Base;

namespace CustomizationServices.ContextOptionsService
{ 
    public class FastButtonsCollection : UIBase, IFastButtonsCollection
    {
        private ObservableCollection<IContextOptionCollection> _Items;

        public FastButtonsCollection()
        {
            this._Items = new ObservableCollection<IContextOptionCollection>();
        }

        public ObservableCollection<IContextOptionCollection> Items
        {
            get
            {
                return this._Items;
            }
            set
            {
                this._Items = value;
                // The name passed must match the property name, or a bound view listening for
                // "Items" never sees the new list.
                this.Changed("Items");
            }
        }
    }
}
