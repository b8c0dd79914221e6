using Commands.Base;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using Types.Programming;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames.KeyList
{
    /// <summary>
    /// An electronic key row; refilled from the key when it is updated.
    /// </summary>
    public class KeyListItemViewModel : NotifyPropertyChangedBase, IFilterableListBoxItem
    {
        private string _highlightText;

        public KeyListItemViewModel(IElectronicKey key)
        {
            Id = key.ID;
            Identity = new IntIdentity(Id);
            FillFrom(key);
        }

        public int Id { get; }

        public IElectronicKey Key { get; private set; }

        public string Name => Key.Name;

        public string Marking => Key.Marking;

        public bool Programmed => (Key.CLIQProgrammingInformation as ICLIQBaseProgrammingInformation)?.Programmed ?? false;

        public ProgrammingElectronicKey ProgrammingElectronicKey => new ProgrammingElectronicKey(Id, Key.ForCLIQConnect, Key.Ref_IDKeyGroup);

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

        public void FillFrom(IElectronicKey key)
        {
            Key = key;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Marking));
            OnPropertyChanged(nameof(Programmed));
        }
    }
}
