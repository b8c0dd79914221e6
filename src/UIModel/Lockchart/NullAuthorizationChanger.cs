/*
 * Authorization changer that does nothing. It reports empty and not saving, ignores change
 * requests and never has a pending change, and Save completes at once with true.
 */
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using System;
using System.Threading.Tasks;

namespace UIModel.Lockchart
{
    public class NullAuthorizationChanger : IBatchAuthorizationChanger
    {
        public bool IsEmpty => true;
        public bool IsSaving => false;
        public void ChangeAuthorization(AuthorizationElementInfoDto elementInfo, AuthorizationType currentAuthorization, AuthorizationSide side) { } 

        public Optional.Option<IPendingAuthorizationChange> GetPendingChange(AuthorizationElementInfoDto elementInfo, 
                                                                                 AuthorizationType currentAuthorization,
                                                                                 AuthorizationSide side)
            => Optional.Option.None<IPendingAuthorizationChange>();

        /// <summary>
        /// An already completed task, so awaiting callers continue immediately with success.
        /// </summary>
        public Task<bool> Save() => Task.FromResult(true);

        public void Clear() { }

        /// <summary>
        /// The event accessors discard handlers: subscribing is allowed, but no handler is stored
        /// or ever invoked.
        /// </summary>
        public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged { add { } remove {} }
        public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChangePending { add { }  remove { } }
    }
}
