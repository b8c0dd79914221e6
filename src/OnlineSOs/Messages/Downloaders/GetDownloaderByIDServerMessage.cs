/*
 * Request for one downloader by ID; that ID is a public field, so it goes out under the name
 * idDownloader.
 */
using OnlineSOs.Enumerations.Downloaders;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Downloaders
{
	[DataContract()]
	public class GetDownloaderByIDServerMessage
	{
		[DataMember()]
		public int idDownloader;

		[DataMember()]
		public string AccessToken { get; set; }
	}
}
