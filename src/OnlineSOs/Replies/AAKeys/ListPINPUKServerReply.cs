/*
 * Server reply holding an installation's PIN and PUK list and its name; the empty list set here
 * applies only to replies built in code.
 */
using OnlineSOs.Entities;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class ListPINPUKServerReply
    {
        /// <summary>
        /// InstallationName is not set here, so it stays null until it is assigned.
        /// </summary>
        public ListPINPUKServerReply() { PinPukList = new ObservableCollection<PinPukListItemSO>(); }

        [DataMember]
        public ObservableCollection<PinPukListItemSO> PinPukList { get; set; }
        [DataMember]
        public string InstallationName { get; set; }
    }
}
