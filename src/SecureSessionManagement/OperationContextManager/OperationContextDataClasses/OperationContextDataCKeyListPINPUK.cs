/*
 * Holds the data a multi-command operation carries for a list of CKeySO entries and their PIN/PUK
 * items. It stores installation and system ids, the system number, the installation name, the key
 * list and a PIN/PUK collection.
 */
using OnlineSOs.Entities;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class OperationContextDataCKeyListPINPUK
    {
        private ObservableCollection<PinPukListItemSO> _PinPukList;

        private string _InstallationName;

        private int _IDInstallation;

        private int _IDSystem;

        private string _SystemNumber;

        /// <summary>
        /// This initializer is replaced in the constructor, so CKeyList is whatever list the caller
        /// passed, null included.
        /// </summary>
        private List<CKeySO> _CKeyList = new List<CKeySO>();

        public OperationContextDataCKeyListPINPUK(int idInstallation, int idSystem, string systemNumber, List<CKeySO> cKeyList)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            // The PIN/PUK collection always starts empty, and because PinPukList has no setter,
            // changes go through the instance it returns.
            _PinPukList = new ObservableCollection<PinPukListItemSO>();
            _CKeyList = cKeyList;
            _SystemNumber = systemNumber;
        }

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }

        public int IDSystem
        {
            get
            {
                return _IDSystem;
            }
        }

        public List<CKeySO> CKeyList
        {
            get
            {
                return _CKeyList;
            }
        }

        public ObservableCollection<PinPukListItemSO> PinPukList
        {
            get
            {
                return _PinPukList;
            }
        }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public string InstallationName
        {
            get
            {
                return _InstallationName;
            }
            set
            {
                _InstallationName = value;
            }
        }

        public string SystemNumber
        {
            get
            {
                return _SystemNumber;
            }
            set
            {
                _SystemNumber = value;
            }
        }
    }
}
