/*
 * Data contract that pairs a company code with a downloader type as public serialized fields.
 */
using OnlineSOs.Enumerations.Downloaders;
using OnlineSOs.Enumerations.General;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Downloaders
{
	[DataContract()]
	public class DownloadersTypeMessage
	{
		[DataMember()]
		public AACompanyCodeSO AACompanyCode;

		[DataMember()]
		public DownloaderSOType DownloaderType;
	}
}
