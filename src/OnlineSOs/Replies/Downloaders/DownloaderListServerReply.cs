/*
 * Serializable reply carrying a list of downloaders, empty until filled.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Downloaders
{
	[DataContract]
	public class DownloaderListServerReply
	{
		public DownloaderListServerReply()
		{
			Downloaders = new List<DownloaderSO>();
		}

		/// <summary>
		/// This is a public field, not a property, and it is still serialized because it has
		/// DataMember.
		/// </summary>
		[DataMember] public List<DownloaderSO> Downloaders;
	}
}
