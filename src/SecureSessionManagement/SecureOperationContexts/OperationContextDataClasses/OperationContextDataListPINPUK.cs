using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities.CLIQ;

using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for pin/puk listing.
    /// </summary>
    public class OperationContextDataListPINPUK
    {
        private ObservableCollection<OnlineSOs.Entities.PinPukListItemSO> _PinPukList;
        /// <summary>
        /// The field initialiser's new list is always replaced in the constructor, so AAKeyList is
        /// exactly the caller's list, including null.
        /// </summary>
        private List<OnlineSOs.Entities.AAKeySO> _AAKeyList = new List<AAKeySO>();
        private string _InstallationName;
        private int _IDInstallation;

        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataListPINPUK(int idInstallation, List<OnlineSOs.Entities.AAKeySO> aaKeyList)
        {
            _IDInstallation = idInstallation;
            // The result list always starts empty and cannot be replaced because it has no setter.
            // Steps add items to it, and anyone observing it is notified of each change.
            _PinPukList = new ObservableCollection<OnlineSOs.Entities.PinPukListItemSO>();
            _AAKeyList = aaKeyList;
        }


        /// <summary>
        /// Container for IDInstallation
        /// </summary>
        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        /// <summary>
        /// Container for the AA Key list
        /// </summary>
        public List<OnlineSOs.Entities.AAKeySO> AAKeyList
        {
            get { return _AAKeyList; }
        }

        /// <summary>
        /// Container for PinPukList
        /// </summary>
        public ObservableCollection<OnlineSOs.Entities.PinPukListItemSO> PinPukList
        {
            get { return _PinPukList; }
        }

        /// <summary>
        /// Container for InstallationName
        /// </summary>
        public string InstallationName
        {
            get { return _InstallationName; }
            set { _InstallationName = value; }
        }
    }
}
