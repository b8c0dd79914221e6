using System;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;

namespace UIModel.Lockchart
{
    public interface IAuthorizationChanger
    {
        /// <summary>
        /// Raised when a change is recorded and waits for the next save.
        /// </summary>
        event EventHandler<AuthorizationChangeEventArgs> AuthorizationChangePending;

        void ChangeAuthorization(AuthorizationElementInfoDto elementInfo, AuthorizationType currentAuthorization, AuthorizationSide side);

        /// <summary>
        /// The pending change that applies to the element, its own or its parent's.
        /// </summary>
        Option<IPendingAuthorizationChange> GetPendingChange(AuthorizationElementInfoDto elementInfo, AuthorizationType currentAuthorization, AuthorizationSide side);
    }
}
