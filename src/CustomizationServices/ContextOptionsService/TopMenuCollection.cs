/*
 * Holds the top menus as an observable list, plus one active menu that starts out null. Neither
 * setter raises a change notification, so a bound view sees a replaced list or a new active menu
 * only when it reads the property again.
 */
using Interfaces.UI.ContextOptions;
using System.Collections.ObjectModel;


namespace CustomizationServices.ContextOptionsService
{
    public class TopMenuCollection : ITopMenuCollection
    {
        private ObservableCollection<IContextOptionCollection> _Items;
        private IContextOptionCollection _ActiveTopMenu;

        public TopMenuCollection()
        {
            this._Items = new ObservableCollection<IContextOptionCollection>();
        }

        public ObservableCollection<IContextOptionCollection> Items
        {
            set
            {
                this._Items = value;
            }
            get
            {
                return this._Items;
            }
        }

        public IContextOptionCollection ActiveTopMenu
        {
            set
            {

                // No check ties the active menu to Items, so any collection, or null, can be set
                // here.
                this._ActiveTopMenu = value;

            }
            get
            {
                return this._ActiveTopMenu;
            }
        }
    }
}
