/*
 * Serializable reply holding a PIN/PUK item collection, plus the installation name, system number
 * and user name, all sent as strings.
 */
using OnlineSOs.Entities;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.CKeys {
	[DataContract]
	public class CKeyListPINPUKServerReply {
		public CKeyListPINPUKServerReply() {
			// Starts empty so code filling the reply can add items without a null check.
			PinPukList = new ObservableCollection<PinPukListItemSO>();
		}

		[DataMember] public ObservableCollection<PinPukListItemSO> PinPukList { get; set; }

		[DataMember] public string InstallationName { get; set; }

		[DataMember] public string SystemNumber { get; set; }

		[DataMember] public string UserName { get; set; }
	}
}
