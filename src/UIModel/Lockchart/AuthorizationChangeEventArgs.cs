/*
 * Carries one authorization change event: the lockchart element it concerns, the pending change
 * and the authorization side. All three are set once in the constructor and are read-only
 * afterwards.
 */
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using System;

namespace UIModel.Lockchart
{
    public class AuthorizationChangeEventArgs : EventArgs
    {
        public AuthorizationChangeEventArgs(LockchartAuthorizationElementIdentityDto elementIdentity, IPendingAuthorizationChange change, AuthorizationSide side)
        {
            ElementIdentity = elementIdentity;
            Change = change;
            Side = side;
        }

        public LockchartAuthorizationElementIdentityDto ElementIdentity { get; }
        public AuthorizationSide Side { get; }
        public IPendingAuthorizationChange Change { get; }
    }
}
