/*
 * Carries the PIN and PUK list for one installation, along with its AAKey records; both
 * collections start empty so items can be added straight away.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OnlineSOs.Entities;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureListPINPUK
    {
        /// <summary>
        /// The installation name is not set here and stays null, unlike the two collections created
        /// here.
        /// </summary>
        public MulticommandResultSecureListPINPUK() { PinPukList = new ObservableCollection<PinPukListItemSO>(); AAKeyList = new List<AAKeySO>(); }

        public ObservableCollection<PinPukListItemSO> PinPukList { get; set; }
        public string InstallationName { get; set; }
        public int IDInstallation { get; set; }
        public List<AAKeySO> AAKeyList { get; set; }
    }
}
