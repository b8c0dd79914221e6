/*
 * Carries the PIN and PUK list for one installation and system, along with that system's CKey
 * records; both collections are created in the constructor, so items can be added straight away.
 */
using System.Collections.Generic;
using OnlineSOs.Entities;
using System.Collections.ObjectModel;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureCKeyListPINPUK
    {
        public MulticommandResultSecureCKeyListPINPUK() { PinPukList = new ObservableCollection<PinPukListItemSO>(); CKeyList = new List<CKeySO>(); }

        /// <summary>
        /// ObservableCollection raises change notifications when items are added or removed, which
        /// the plain List in CKeyList does not.
        /// </summary>
        public ObservableCollection<PinPukListItemSO> PinPukList { get; set; }
        public string InstallationName { get; set; }
        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
        public List<CKeySO> CKeyList { get; set; }
        public string SystemNumber { get; set; }
    }
}
