/*
 * Carries the transfer mode and CYMENEX value for transferring a system to a reseller; both are
 * fixed by the constructor and exposed read-only.
 */
using OnlineSOs.Enumerations.Others;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class OperationContextDataTransferSystemToReseller
    {
        private TransferSystemModeSO _TransferSystemMode;

        private string _CYMENEX;

        public OperationContextDataTransferSystemToReseller(TransferSystemModeSO transferMode, string cymenex)
        {
            _TransferSystemMode = transferMode;
            _CYMENEX = cymenex;
        }

        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }
        }

        public TransferSystemModeSO TransferSystemMode
        {
            get
            {
                return _TransferSystemMode;
            }
        }
    }
}
