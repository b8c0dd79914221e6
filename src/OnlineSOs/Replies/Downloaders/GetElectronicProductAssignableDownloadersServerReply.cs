using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Downloaders
{
	[DataContract]
	public class GetElectronicProductAssignableDownloadersServerReply
	{
		public GetElectronicProductAssignableDownloadersServerReply()
		{
			// The list is empty rather than null only when constructed in code, because
			// deserialization skips the constructor.
			AssignableDownloaders = new List<DownloaderSO>();
		}

		/// <summary>
		/// Descargadores que pueden ser asignados a cilindros de momento.
		/// </summary>
		[DataMember]
		public List<DownloaderSO> AssignableDownloaders { get; set; }
	}
}
