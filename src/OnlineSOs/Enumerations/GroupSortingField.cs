/*
 * Fields a group list can be sorted by. Name is the only one.
 */
namespace OnlineSOs.Enumerations
{
	public enum GroupSortingField
	{
		/// <summary>Element Name</summary>
		Name = 0,
	}
}
