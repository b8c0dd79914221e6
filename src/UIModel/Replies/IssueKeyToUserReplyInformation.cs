/*
 * Pairs a user with the key issued to them; both properties start null until set.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Replies;

namespace UIModel.Replies
{
	public class IssueKeyToUserReplyInformation : IIssueKeyToUserReplyInformation
	{
		#region PROPERTIES
		public IUser User
		{
			get;
			set;
		}

		public IAAKey Key
		{
			get;
			set;
		}
		#endregion
	}
}
