/*
 * Actions on personal data. Block is the only one and has the value 0.
 */
namespace OnlineSOs.Entities
{
	public enum GdprAction
	{
		Block = 0,
	}
}
