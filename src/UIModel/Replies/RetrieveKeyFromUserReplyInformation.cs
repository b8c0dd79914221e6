/*
 * Pairs a user with the key retrieved from them; both stay null, since nothing here assigns them.
 */
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Replies;

namespace UIModel.Replies
{
	public class RetrieveKeyFromUserReplyInformation : IRetrieveKeyFromUserReplyInformation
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
