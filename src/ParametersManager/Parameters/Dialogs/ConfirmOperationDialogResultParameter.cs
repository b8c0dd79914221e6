/*
 * Holds a single boolean result in a BaseParameter; the value is fixed at construction because the
 * property has no setter.
 */
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Dialogs
{
    public class ConfirmOperationDialogResultParameter : BaseParameter
    {
        private bool _Confirmed;
        
        public ConfirmOperationDialogResultParameter(bool confirmed)
        {
            _Confirmed = confirmed;
        }

        public bool Confirmed { get { return _Confirmed; } }
    }
}
