using Commands.Base;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// What the element rows share: the id, the identity the list selects by and the highlight.
    /// </summary>
    public abstract class ElementListItemViewModel : NotifyPropertyChangedBase, IFilterableListBoxItem
    {
        private string _highlightText;

        protected ElementListItemViewModel(int id)
        {
            Id = id;
            Identity = new IntIdentity(id);
        }

        public int Id { get; }

        public string HighlightText
        {
            get => _highlightText;
            set
            {
                _highlightText = value;
                OnPropertyChanged();
            }
        }

        public IListBoxItemId Identity { get; }
    }
}
