using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Bootloaders
{
	[DataContract]
	public class GetElectronicProductAssignableBootloadersServerReply
	{
		public GetElectronicProductAssignableBootloadersServerReply()
		{
			// The list is empty only for code-built replies, and deserialization leaves it null
			// when the member is absent.
			AssignableBootloaders = new List<BootloaderSO>();
		}

		/// <summary>
		/// Motores que pueden ser asignados a productos electrónicos
		/// </summary>
		[DataMember]
		public List<BootloaderSO> AssignableBootloaders { get; set; }
	}
}
