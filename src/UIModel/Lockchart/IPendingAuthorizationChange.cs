using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;

namespace UIModel.Lockchart
{
    /// <summary>
    /// An authorization change waiting for its batch to be saved.
    /// </summary>
    public interface IPendingAuthorizationChange
    {
        AuthorizationType NewAuthorizationType { get; }

        /// <summary>
        /// Completes when the batch is saved or discarded, or when the change is cancelled.
        /// </summary>
        Task<ChangeResult> GetResult();

        /// <summary>
        /// The change as it applies to the given element: this change for the element itself, a
        /// derived one for a child, None otherwise.
        /// </summary>
        Option<IPendingAuthorizationChange> GetApplicableChange(AuthorizationElementInfoDto elementInfo, AuthorizationType currentAuthorization, AuthorizationSide side);

        /// <summary>
        /// Whether the change still concerns the given element.
        /// </summary>
        bool Applies(AuthorizationElementInfoDto elementInfo, AuthorizationType currentAuthorization, AuthorizationSide side);

        /// <summary>
        /// Ends the change with Canceled unless its result is already set.
        /// </summary>
        void Cancel();
    }
}
