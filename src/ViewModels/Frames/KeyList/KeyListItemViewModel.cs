using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using Types.Programming;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames.KeyList
{
    /// <summary>
    /// An electronic key row; refilled from the key when it is updated.
    /// </summary>
    public class KeyListItemViewModel : ElementListItemViewModel
    {
        public KeyListItemViewModel(IElectronicKey key)
            : base(key.ID)
        {
            FillFrom(key);
        }

        public IElectronicKey Key { get; private set; }

        public string Name => Key.Name;

        public string Marking => Key.Marking;

        public bool Programmed => (Key.CLIQProgrammingInformation as ICLIQBaseProgrammingInformation)?.Programmed ?? false;

        public ProgrammingElectronicKey ProgrammingElectronicKey => new ProgrammingElectronicKey(Id, Key.ForCLIQConnect, Key.Ref_IDKeyGroup);

        public void FillFrom(IElectronicKey key)
        {
            Key = key;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(Marking));
            OnPropertyChanged(nameof(Programmed));
        }
    }
}
