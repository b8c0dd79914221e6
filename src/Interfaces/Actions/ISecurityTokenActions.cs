/*
 * Declares session and token actions: refreshing an access token, reauthenticating, logging out,
 * and showing or revoking sessions by user name. IsWaiting is a settable flag. RevokeSession takes
 * its refresh token as an optional value.
 */
using System.Threading.Tasks;

namespace Interfaces.Actions
{
    public interface ISecurityTokenActions
    {
        bool IsWaiting { get; set; }

        bool RefreshAccessToken(OnlineSOs.Misc.ProtectedString refreshToken, Types.General.AACompanyCode aaCompanyCode);
        bool ReAuthenticateUser();
        Task LogOut(bool replacement = false);
        Task ShowSessionInfoByUserName(string userName);
        Task RevokeSession(string userName, Optional.Option<OnlineSOs.Misc.ProtectedString> refreshToken);       
    }
}
