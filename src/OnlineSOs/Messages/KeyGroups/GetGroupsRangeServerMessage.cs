/*
 * Request contract for one page of groups in a system. PageIndex and PageSize pick the page, while
 * Sorting and Filter are optional refinements.
 */
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.KeyGroups
{
	[DataContract]
	public class GetGroupsRangeServerMessage
	{
		[DataMember]
		public string AccessToken { get; set; }

		[DataMember]
		public int IDInstallation { get; set; }

		[DataMember]
		public int IDSystem { get; set; }

		[DataMember]
		public PageIndex PageIndex { get; set; }

		[DataMember]
		public int PageSize { get; set; }

		[DataMember]
		public Sorting<GroupSortingField>? Sorting { get; set; }

		/// <summary>
		/// Option&lt;string&gt; lets an absent filter be told apart from any string value,
		/// including an empty one.
		/// </summary>
		[DataMember]
		public Option<string> Filter { get; set; }

		public GetGroupsRangeServerMessage() { }
	}
}
