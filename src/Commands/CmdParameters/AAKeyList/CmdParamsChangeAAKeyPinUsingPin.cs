/*
 * Holds the current PIN and the new PIN entered twice, for changing an AAKey PIN using the
 * existing PIN. Each value is kept as a ProtectedString and written through the base class's
 * SetField.
 */
using Commands.Base;
using OnlineSOs.Misc;

namespace Commands.CmdParameters.AAKeyList
{
    public class CmdParamsChangeAAKeyPinUsingPin : NotifyPropertyChangedBase
    {
        /// <summary>
        /// None of the three fields has an initializer, so each reads null until its setter runs.
        /// Unlike the PUK-based parameters, nothing here checks length or that the two new PINs
        /// match.
        /// </summary>
        private ProtectedString _currentPin;
        private ProtectedString _newPin1;
        private ProtectedString _newPin2;

        public ProtectedString CurrentPin
        {
            get
            {
                return _currentPin;
            }
            set
            {
                SetField(ref _currentPin, value);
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
    }
}
