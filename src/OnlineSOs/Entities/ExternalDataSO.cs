/*
 * ProductId is explicitly initialized to None, while ExternalId and OrderId start as null.
 */
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
	[DataContract]
	public class ExternalDataSO
	{
		[DataMember]
		public string ExternalId { get; set; }

		[DataMember]
		public int? OrderId { get; set; }

		[DataMember]
		public Option<string> ProductId { get; set; } = Option.None<string>();
	}
}
