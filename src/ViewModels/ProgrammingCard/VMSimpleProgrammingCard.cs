using Types.Programming;
using ViewModels.Base;

namespace ViewModels.ProgrammingCard
{
    /// <summary>
    /// The programming card of one element: what is programmed, the marking the user typed in and
    /// the step the programming is at.
    /// </summary>
    public class VMSimpleProgrammingCard : VMLanguage
    {
        private ProgrammingActionType _programmingState;

        /// <summary>
        /// The element the card was opened for: a key, a C key, a cylinder side or an AA company code.
        /// </summary>
        public object Item { get; set; }

        public int ElementID { get; set; }

        public string Marking { get; set; }

        public bool RemoveFullAccessForDynamicKeys { get; set; }

        public bool Reprogram { get; set; }

        public ProgrammingActionType ProgrammingState => _programmingState;

        public void SetProgrammingState(ProgrammingActionType state)
        {
            _programmingState = state;
            Changed(nameof(ProgrammingState));
        }

        /// <summary>
        /// Asked when the element needs a marking and the card holds none; false when the user
        /// gives up, and the element is then not programmed.
        /// </summary>
        public virtual bool AskForMarking()
        {
            return true;
        }
    }
}
