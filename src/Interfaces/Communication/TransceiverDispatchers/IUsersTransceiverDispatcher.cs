/*
 * Declares the user calls of an installation: lookups by username, id or company code, ranged
 * listing, edits of fields, image and rights, and adding, updating and deleting contact
 * information. It also covers issuing and retrieving keys, creating users and admin users, and
 * deletion. Edits take the record version the caller holds and return an int.
 */
using System.Collections.Generic;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc.ContactInformation;
using Interfaces.Replies;
using System.Threading.Tasks;
using Interfaces.Entities.EntityRanges;
using Interfaces.Misc;
using Interfaces.Services.Users;
using System.Collections.ObjectModel;
using Types.Entities.Users;
using Types.General;

namespace Interfaces.Communication.TransceiverDispatchers
{
	public interface IUsersTransceiverDispatcher
	{
		IUser GetUserByUsername(string username);
		/// <summary>
		/// Unlike the other edits, this one is synchronous.
		/// </summary>
		int SetUserField(int idInstallation, int idUser, int recordVersion, int idField, object oldValue, object newValue);
		Task<int> SetUserRightsAsync(int idInstallation, int idUser, int recordVersion, List<IUserRightToUpdate> userRightsToUpdate);
		Task<IUserRightItems> GetUserRightsAsync(int idInstallation, int idUser, UserType userType);
		IUsersRangeInformation GetUsersRangeByInstallation(int idInstallation, int rangeFrom, int rangeTo);
		Task<int> SetUserImageAsync(int idInstallation, int idUser, int RecordVersion, object oldImage, object newImage);
		IUser GetUserByID(int idInstallation, int idUser);
		Task<IIssueKeyToUserReplyInformation> IssueKeyToUserAsync(IAAKey Key, IUser user);
		Task<IRetrieveKeyFromUserReplyInformation> RetrieveKeyFromUserAsync(IAAKey Key, IUser user);
		/// <summary>
		/// A regular user is created together with its rights, while CreateNewAdminUserAsync takes
		/// only the user.
		/// </summary>
		Task<ICreateNewUserReplyInformation> CreateNewUserAsync( IUser newUser, IUserRightItems userRights);
		Task<ICreateNewUserReplyInformation> CreateNewAdminUserAsync(IUser newUser);
		Task<int> AddUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem value);
		Task<int> DeleteUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem value);
		/// <summary>
		/// Replaces a contact item by passing both the old and the new value.
		/// </summary>
		Task<int> UpdateUserContactInformationAsync(int idInstallation, int idUser, int RecordVersion, IContactInformationItem oldValue, IContactInformationItem newValue);
		Task SetUserByIDAsync(IUser user);
		/// <summary>
		/// Deletion takes the user id, the installation and the record version the caller holds.
		/// </summary>
		Task DeleteUserByIDAsync(int ID, int idInstallation, int recordVersion);
		Task<ObservableCollection<IUser>> GetUsersByAACompanyCodeAsync(AACompanyCode companyCode);
		Task<List<IUsernameInformation>> GetUsernamesByInstallationAsync(int idInstallation);
	}
}
