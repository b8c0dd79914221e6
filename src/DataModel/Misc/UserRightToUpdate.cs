using Interfaces.Misc;

namespace DataModel.Misc
{
	/// <summary>
	/// One user right to set to a new value.
	/// </summary>
	public class UserRightToUpdate : IUserRightToUpdate
	{
		public UserRightToUpdate(int idUserRight, object newValue)
		{
			IDUserRight = idUserRight;
			NewValue = newValue;
		}

		public int IDUserRight { get; set; }

		public object NewValue { get; set; }
	}
}
