/*
 * Carries the user from a create-user reply; User stays null until assigned.
 */
using Interfaces.Entities.Installation;
using Interfaces.Replies;

namespace UIModel.Replies
{
	public class CreateNewUserReplyInformation : ICreateNewUserReplyInformation
	{
		#region PROPERTIES
		public IUser User
		{
			get;
			set;
		}
		#endregion
	}
}
