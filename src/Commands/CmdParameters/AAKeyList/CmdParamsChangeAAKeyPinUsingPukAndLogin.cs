/*
 * Collects a PUK and a new PIN entered twice, then validates them in two ways: for a binding layer
 * through IDataErrorInfo and for a caller through IsValid. The indexer reports only a mismatch on
 * NewPin2, taking its message from the injected translations. IsValid also enforces the fixed
 * lengths. Both paths share PinIsConfirmed, so they agree on what counts as a match.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Commands.Base;
using Interfaces.Services.IO.LanguagesService;
using OnlineSOs.Misc;

namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsChangeAAKeyPinUsingPukAndLogin : NotifyPropertyChangedBase, IDataErrorInfo
    {
        private readonly IKeyPinTranslations _translations;
        /// <summary>
        /// The fields start as fresh ProtectedString instances rather than null, so the length and
        /// match checks can call into them before any input arrives.
        /// </summary>
        private ProtectedString _currentPuk = new ProtectedString();
        private ProtectedString _newPin1 = new ProtectedString();
        private ProtectedString _newPin2 = new ProtectedString();

        public CmdParamsChangeAAKeyPinUsingPukAndLogin(IKeyPinTranslations translations)
        {
            _translations = translations;
        }

        public ProtectedString CurrentPuk
        {
            get
            {
                return _currentPuk;
            }
            set
            {
                SetField(ref _currentPuk, value);
            }
        }

        public ProtectedString NewPin1
        {
            get
            {
                return _newPin1;
            }
            set
            {
                SetField(ref _newPin1, value);
            }
        }

        public ProtectedString NewPin2
        {
            get
            {
                return _newPin2;
            }
            set
            {
                SetField(ref _newPin2, value);
            }
        }

        /// <summary>
        /// These are fixed lengths compared against GetLength. A PUK must be exactly 12 and a new
        /// PIN exactly 6, so shorter or longer input fails IsValid.
        /// </summary>
        public int PukLength => 12;
        public int PinLength => 6;

        public string this[string columnName]
        {
            get
            {
                // A binding layer asks once per property name, and the ordinal, case-sensitive
                // match means only the exact name NewPin2 can yield an error. Every other column,
                // and a confirmed PIN, returns null, meaning no error.
                if (columnName.Equals(nameof(NewPin2)) && !PinIsConfirmed())
                {
                    return _translations.GetPinDonotMatchMessage();
                }

                return null;
            }
        }

        private bool PinIsConfirmed()
        {
            // True only when NewPin1 is set and its GetData result equals NewPin2's under ==.
            return !ReferenceEquals(NewPin1, null) && NewPin1.GetData() == NewPin2.GetData();
        }

        public string Error { get; }

        public bool IsValid()
        {
            // The checks run in this order and stop at the first failure. For example, a
            // 12-character PUK with a 5-character PIN returns false at the length test without
            // comparing the two PINs. Only NewPin1's length is tested; NewPin2 is covered by the
            // match check.
            return PukHasRequiredLength()
                && PinHasRequiredLength()
                && PinIsConfirmed();
        }

        private bool PinHasRequiredLength()
        {
            return !ReferenceEquals(NewPin1, null) && NewPin1.GetLength() == PinLength;
        }

        private bool PukHasRequiredLength()
        {
            return !ReferenceEquals(CurrentPuk, null) && CurrentPuk.GetLength() == PukLength;
        }
    }
}
