/*
 * Collects authorization edits per lockchart element in two side-specific dictionaries, one for
 * side A and one for side B, until Save sends them all in one service call. ChangeAuthorization
 * asks the transition for the next authorization and records it as a new or extended
 * PendingAuthorizationChange. It also cancels affected pending changes on child elements and
 * raises AuthorizationChangePending. Each pending change waits either on the save task of the
 * current TaskCompletionSource or on its own cancellation. Save swaps that source, commits, raises
 * AuthorizationChanged and then completes the old task, while Clear completes it as failed. A
 * child element with no change of its own can get one derived from its parent's change through
 * GetPendingChange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OnlineSOs.AuthorizationTransitions;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;
using Optional.Collections;
using UIModel.Lockchart.Services;

namespace UIModel.Lockchart
{
    public class BatchAuthorizationChanger : IBatchAuthorizationChanger
    {
        private readonly IAuthorizationChangeService _service;
        private readonly IAuthorizationTransition _transition;
        private readonly IApplicableAuthorizationFinder _authorizationFinder;

        /// <summary>
        /// Source of the task that changes recorded since the last Save or Clear wait on; it is
        /// replaced on each Save and Clear, so changes recorded later are tied to a later save.
        /// </summary>
        private TaskCompletionSource<ChangeResult> _currentSaveTaskSource;

        /// <summary>
        /// Side A pending changes keyed by element identity; Changes(side) picks between this and
        /// _changesB, and each key holds one change whose history collects successive edits of that
        /// element.
        /// </summary>
        private readonly IDictionary<
            LockchartAuthorizationElementIdentityDto,
            PendingAuthorizationChange> _changesA =
                new Dictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange>();

        private readonly IDictionary<
            LockchartAuthorizationElementIdentityDto,
            PendingAuthorizationChange> _changesB =
                new Dictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange>();

        /// <summary>
        /// Set false by every recorded change and true by Clear; after a successful save it is true
        /// only if no entries remain.
        /// </summary>
        public bool IsEmpty { get; private set; } = true;

        public BatchAuthorizationChanger(
            IAuthorizationChangeService service,
            IAuthorizationTransition transition,
            IApplicableAuthorizationFinder authorizationFinder)
        {
            _service = service;
            _transition = transition;
            _authorizationFinder = authorizationFinder;

            _currentSaveTaskSource = new TaskCompletionSource<ChangeResult>();
        }

        /// <inheritdoc />
        public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged;

        /// <inheritdoc />
        public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChangePending;

        /// <inheritdoc />
        public bool IsSaving { get; private set; }

        public void ChangeAuthorization(
            AuthorizationElementInfoDto elementInfo,
            AuthorizationType currentAuthorization,
            AuthorizationSide side)
        {
            // The next value depends on the element's programming and export state and its key
            // group type; an unchanged result means nothing is recorded and no event is raised.
            var newAuthorization =
                _transition.GetNextAuthorization(
                    currentAuthorization,
                    elementInfo.IsKeyProgrammed,
                    elementInfo.IsCylinderSideProgrammed,
                    elementInfo.IsCylinderExported,
                    elementInfo.ElementIdentity.KeyGroupType);

            if (newAuthorization == currentAuthorization)
            {
                return;
            }

            var changes = Changes(side);

            // An element already in the dictionary keeps its history: a change holding [Y] becomes
            // [Y, Z] after a further edit to Z, and the copy is attached to the current save task.
            // Otherwise a new change with a one-entry history is created.
            var pendingChange = changes.GetValueOrNone(elementInfo.ElementIdentity)
                .Match(
                    c => c.Append(newAuthorization).CloneWithNewSaveTask(_currentSaveTaskSource.Task),
                    () => PendingAuthorizationChange.Create(
                        newAuthorization,
                        elementInfo,
                        _currentSaveTaskSource.Task,
                        changes,
                        _authorizationFinder,
                        side));

            // Cancels pending changes on direct children that the finder allows this transition to
            // override, so their GetResult returns Canceled; canceled children stay in the
            // dictionary until their GetResult finishes and Cleanup removes them.
            CancelExistingWithChildren(
                elementInfo.ElementIdentity,
                currentAuthorization,
                newAuthorization,
                changes,
                elementInfo.IsCylinderExported);

            // Replaces any earlier instance for this element; that instance's Cleanup later finds
            // a different instance stored and leaves it in place.
            changes[elementInfo.ElementIdentity] = pendingChange;

            IsEmpty = false;

            AuthorizationChangePending?.Invoke(
                this,
                new AuthorizationChangeEventArgs(
                    elementInfo.ElementIdentity,
                    pendingChange,
                    side));
        }

        private void CancelExistingWithChildren(
            LockchartAuthorizationElementIdentityDto elementIdentity,
            AuthorizationType currentAuthorization,
            AuthorizationType newAuthorization,
            IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> changes,
            bool fullAuthorizationAllowed)
        {
            // Only direct children count: a change's parent identity must equal this element, and
            // changes with no parent are skipped. The caller passes the element's
            // IsCylinderExported flag as fullAuthorizationAllowed.
            var pendingAuthorizationChanges = changes.Values
                .Where(c => c.ElementIdentity.GetParentIdentity().Map(p => elementIdentity.Equals(p)).ValueOr(false))
                .Where(c => _authorizationFinder.CanChangeAuthorization(
                    currentAuthorization,
                    newAuthorization,
                    c.IsKeyProgrammed,
                    c.IsCylinderSideProgrammed,
                    fullAuthorizationAllowed,
                    elementIdentity.KeyGroupType));

            foreach (var change in pendingAuthorizationChanges)
            {
                change.Cancel();
            }
        }

        /// <inheritdoc />
        public Option<IPendingAuthorizationChange> GetPendingChange(
            AuthorizationElementInfoDto elementInfo,
            AuthorizationType currentAuthorization,
            AuthorizationSide side)
        {
            // The element's own pending change on the given side wins; otherwise the parent's
            // pending change on that side may yield a derived change for this child.
            var maybeChange = Changes(side).GetValueOrNone(elementInfo.ElementIdentity);
            var mappedChange = maybeChange.Map(c => (IPendingAuthorizationChange) c);

            // Else takes an option argument, so the parent lookup runs even when the element has
            // its own change; its result is then discarded and the dictionaries are not touched.
            return mappedChange.Else(
                elementInfo.ElementIdentity.GetParentIdentity().FlatMap(
                    p =>
                    {
                        var maybeParentChange = Changes(side).GetValueOrNone(p);

                        return maybeParentChange.FlatMap(c => c.GetApplicableChange(elementInfo, currentAuthorization, side));
                    }));
        }

        private IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> Changes(AuthorizationSide side)
        {
            // Any side other than A maps to the B dictionary.
            return side != AuthorizationSide.A ? _changesB : _changesA;
        }

        /// <inheritdoc />
        public async Task<bool> Save()
        {
            IsSaving = true;

            // Swapped before the service call and before completing the old task, so changes
            // registered while saving or in continuations of the finished save attach to the
            // fresh task.
            var taskSource = _currentSaveTaskSource;
            _currentSaveTaskSource = new TaskCompletionSource<ChangeResult>();
            // Snapshot of the exact instances being sent. PendingAuthorizationChange does not
            // override Equals, so the set compares references, and an entry that
            // ChangeAuthorization replaces during the await is not in it.
            var committed = new HashSet<PendingAuthorizationChange>(_changesA.Values.Concat(_changesB.Values));

            var result = await CommitChanges();
            var wasSuccessful = result == ChangeResult.Successful;

            IsSaving = false;

            if (wasSuccessful)
            {
                // Only a successful save drops the pending changes it sent; a failed one keeps
                // them for a retry.
                RemoveCommittedChanges(committed);
            }
            else
            {
                // On failure each remaining change is re-created against the new task, so its next
                // GetResult waits for the next Save. Instances that callers are already awaiting
                // still complete with Failed below.
                RefreshSaveTask(_currentSaveTaskSource.Task);
            }

            // Completed last, after IsSaving is reset and committed entries are removed, so
            // awaiting GetResult calls see the final state, and after a success their Cleanup
            // finds nothing left to remove.
            taskSource.SetResult(result);

            return wasSuccessful;
        }

        /// <inheritdoc />
        public void Clear()
        {
            ClearChanges();

            // Each change waiting on the current task, including derived child changes, gets
            // Failed from GetResult; the new source serves changes recorded afterwards.
            _currentSaveTaskSource.SetResult(ChangeResult.Failed);
            _currentSaveTaskSource = new TaskCompletionSource<ChangeResult>();
        }

        private void ClearChanges()
        {
            _changesA.Clear();
            _changesB.Clear();

            IsEmpty = true;
        }

        private void RemoveCommittedChanges(ICollection<PendingAuthorizationChange> committed)
        {
            foreach (var changes in new[] { _changesA, _changesB })
            {
                // ToList materializes the matches first, because removing from a dictionary while
                // enumerating its Values would throw.
                foreach (var change in changes.Values.Where(committed.Contains).ToList())
                {
                    changes.Remove(change.ElementIdentity);
                }
            }

            // Recomputed instead of set to true, since changes added during the save are kept.
            IsEmpty = _changesA.Count == 0 && _changesB.Count == 0;
        }

        private void RefreshSaveTask(Task<ChangeResult> task)
        {
            RefreshSaveTask(task, _changesA);
            RefreshSaveTask(task, _changesB);
        }

        /// <summary>
        /// Each value is swapped, under the same key, for a clone carrying the new task, so the
        /// history and element stay the same and only the awaited save changes.
        /// </summary>
        private static void RefreshSaveTask(
            Task<ChangeResult> task,
            IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> changes)
        {
            // Use ToList to avoid lazy evaluation of LINQ and update our temporary clone
            changes.Values.Select(c => c.CloneWithNewSaveTask(task))
                .ToList()
                .ForEach(
                    change => { changes[change.ElementIdentity] = change; });
        }

        private async Task<ChangeResult> CommitChanges()
        {
            // Both sides go to the service in one call, and the returned bool decides between
            // Successful and Failed.
            var changes = GetChanges();

            var wasSuccessful = await _service.ChangeAuthorizations(changes);

            if (wasSuccessful)
            {
                // Events go out for cylinders before keys, with side A before side B in each pair.
                // Changes whose KeyElementType is neither Cylinder nor Key raise no
                // AuthorizationChanged. All of this happens while IsSaving is still true and
                // before entries are removed or the save task completes.
                var filteredChangesA = FilteredChanges(LockchartElementType.Cylinder, AuthorizationSide.A);
                NotifyAuthorizationChanged(filteredChangesA, AuthorizationSide.A);

                var filteredChangesB = FilteredChanges(LockchartElementType.Cylinder, AuthorizationSide.B);
                NotifyAuthorizationChanged(filteredChangesB, AuthorizationSide.B);

                var keyChangesA = FilteredChanges(LockchartElementType.Key, AuthorizationSide.A);
                NotifyAuthorizationChanged(keyChangesA, AuthorizationSide.A);

                var keyChangesB = FilteredChanges(LockchartElementType.Key, AuthorizationSide.B);
                NotifyAuthorizationChanged(keyChangesB, AuthorizationSide.B);

                return ChangeResult.Successful;
            }

            return ChangeResult.Failed;
        }

        private IEnumerable<PendingAuthorizationChange> FilteredChanges(LockchartElementType type, AuthorizationSide side)
        {
            // Lazy query over the live dictionary; it is enumerated inside
            // NotifyAuthorizationChanged.
            return Changes(side).Values.Where(c => c.ElementIdentity.KeyElementType == type);
        }

        private void NotifyAuthorizationChanged(
            IEnumerable<PendingAuthorizationChange> changes,
            AuthorizationSide side)
        {
            foreach (var change in changes)
            {
                var args = new AuthorizationChangeEventArgs(change.ElementIdentity, change, side);

                AuthorizationChanged?.Invoke(this, args);
            }
        }

        private IReadOnlyCollection<AuthorizationChangeDto> GetChanges()
        {
            // Side A changes come first, then side B; ToList fixes the collection before the
            // awaited service call.
            var changesA = _changesA.Values.Select(c => c.ToDto(AuthorizationSide.A))
                .Concat(_changesB.Values.Select(c => c.ToDto(AuthorizationSide.B)));

            return changesA.ToList();
        }

        /// <summary>
        /// Immutable record of one element's edits on one side. Append and CloneWithNewSaveTask
        /// return new instances, each with its own cancellation source, so canceling or completing
        /// one leaves its copies untouched.
        /// </summary>
        private class PendingAuthorizationChange : IPendingAuthorizationChange
        {
            private readonly IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> _changes;
            /// <summary>
            /// Completes with whichever of the save task and the cancellation task finishes first.
            /// </summary>
            private readonly Task<Task<ChangeResult>> _resultTask;
            private readonly TaskCompletionSource<ChangeResult> _cancelCompletionSource;
            private readonly AuthorizationElementInfoDto _elementInfo;
            private readonly Task<ChangeResult> _saveTask;
            private readonly IApplicableAuthorizationFinder _authorizationFinder;
            /// <summary>
            /// Every authorization the element was set to since it was recorded, oldest first; the
            /// last entry is the effective new value and the whole list goes into the DTO.
            /// </summary>
            private readonly IReadOnlyCollection<AuthorizationType> _history;
            private readonly AuthorizationSide _side;

            public static PendingAuthorizationChange Create(
                AuthorizationType authorization,
                AuthorizationElementInfoDto elementInfo,
                Task<ChangeResult> saveTask,
                IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> changes,
                IApplicableAuthorizationFinder authorizationFinder,
                AuthorizationSide side)
            {
                return new PendingAuthorizationChange(
                    new List<AuthorizationType> { authorization },
                    elementInfo,
                    saveTask,
                    changes,
                    authorizationFinder,
                    side);
            }

            private PendingAuthorizationChange(
                IReadOnlyCollection<AuthorizationType> history,
                AuthorizationElementInfoDto elementInfo,
                Task<ChangeResult> saveTask,
                IDictionary<LockchartAuthorizationElementIdentityDto, PendingAuthorizationChange> changes,
                IApplicableAuthorizationFinder authorizationFinder,
                AuthorizationSide side)
            {
                _changes = changes;
                _authorizationFinder = authorizationFinder;
                _side = side;
                _cancelCompletionSource = new TaskCompletionSource<ChangeResult>();
                _history = history;
                _elementInfo = elementInfo;
                _saveTask = saveTask;
                _resultTask = Task.WhenAny(saveTask, _cancelCompletionSource.Task);
            }

            public AuthorizationType NewAuthorizationType => _history.Last();

            public LockchartAuthorizationElementIdentityDto ElementIdentity => _elementInfo.ElementIdentity;

            public bool IsKeyProgrammed => _elementInfo.IsKeyProgrammed;

            public bool IsCylinderSideProgrammed => _elementInfo.IsCylinderSideProgrammed;

            /// <inheritdoc />
            public async Task<ChangeResult> GetResult()
            {
                // The awaited value is the winning inner task, which has already completed, so
                // reading Result does not block; a save result that arrives first beats a later
                // cancel.
                var result = await _resultTask;

                var changeResult = result.Result;

                // Completing the cancel source here makes later Cancel calls do nothing.
                _cancelCompletionSource.TrySetResult(ChangeResult.Canceled);

                // Removes this instance from its side's dictionary only if it is still the stored
                // one; a derived child change from GetApplicableChange is not stored by this
                // class, so nothing is removed for it.
                Cleanup();

                return changeResult;
            }

            /// <inheritdoc />
            public Option<IPendingAuthorizationChange> GetApplicableChange(
                AuthorizationElementInfoDto elementInfo,
                AuthorizationType currentAuthorization,
                AuthorizationSide side)
            {
                // A change only applies on its own side.
                if (side != _side)
                {
                    return Option.None<IPendingAuthorizationChange>();
                }

                var changeId = _elementInfo.ElementIdentity;
                var elementId = elementInfo.ElementIdentity;

                if (changeId.Equals(elementId))
                {
                    return this.Some<IPendingAuthorizationChange>();
                }

                // For a child, the finder derives an authorization from the whole history and the
                // child's state. If it yields one, a new unstored change with that single entry is
                // built, sharing this change's save task, so it completes with the same save.
                if (elementId.IsChildOf(changeId))
                {
                    return _authorizationFinder.GetApplicableChange(
                                _history,
                                currentAuthorization,
                                elementInfo.IsKeyProgrammed,
                                elementInfo.IsCylinderSideProgrammed,
                                elementInfo.IsCylinderExported,
                                elementInfo.ElementIdentity.KeyGroupType)
                        .Map(a => (IPendingAuthorizationChange) Create(a, elementInfo, _saveTask, _changes, _authorizationFinder, _side));
                }

                return Option.None<IPendingAuthorizationChange>();
            }

            /// <inheritdoc />
            public bool Applies(
                AuthorizationElementInfoDto elementInfo,
                AuthorizationType currentAuthorization,
                AuthorizationSide side)
            {
                var changeId = _elementInfo.ElementIdentity;
                var elementId = elementInfo.ElementIdentity;
                if (side == _side && changeId.Equals(elementId))
                {
                    return true;
                }

                // For a direct child of this change's element, the finder decides whether moving
                // from currentAuthorization to this change's latest value is allowed; an element
                // with no parent gets false.
                return elementId.GetParentIdentity()
                    .Map(p => p.Equals(changeId) && _authorizationFinder.CanChangeAuthorization(
                         currentAuthorization,
                         NewAuthorizationType,
                         elementInfo.IsKeyProgrammed,
                         elementInfo.IsCylinderSideProgrammed,
                         elementInfo.IsCylinderExported,
                         elementInfo.ElementIdentity.KeyGroupType)).ValueOr(false);
            }

            /// <inheritdoc />
            public void Cancel()
            {
                // TrySetResult makes repeated cancels do nothing, and once the save task has won,
                // GetResult still returns the save result.
                _cancelCompletionSource.TrySetResult(ChangeResult.Canceled);
            }

            public PendingAuthorizationChange Append(AuthorizationType authorization)
            {
                // The history grows by one, so [Y] with Z gives [Y, Z]; the old save task is kept
                // here, and ChangeAuthorization then clones the result onto the current task.
                return new PendingAuthorizationChange(
                    _history.Concat(new []{ authorization }).ToList(),
                    _elementInfo,
                    _saveTask,
                    _changes,
                    _authorizationFinder,
                    _side);
            }

            public PendingAuthorizationChange CloneWithNewSaveTask(Task<ChangeResult> task)
            {
                return new PendingAuthorizationChange(
                    _history,
                    _elementInfo,
                    task,
                    _changes,
                    _authorizationFinder,
                    _side);
            }

            public AuthorizationChangeDto ToDto(AuthorizationSide side)
            {
                return new AuthorizationChangeDto(
                    GetElementIdentity(),
                    _history.ToList(),
                    side);
            }

            /// <summary>
            /// ValueOrFailure throws when CylinderId holds no value, so ToDto needs every change to
            /// carry a cylinder id.
            /// </summary>
            private AuthorizationElementIdentityDto GetElementIdentity()
            {
                return new AuthorizationElementIdentityDto(
                    ElementIdentity.KeyElementType,
                    ElementIdentity.CylinderElementType,
                    ElementIdentity.ElementId,
                    ElementIdentity.CylinderId.ValueOrFailure(),
                    ElementIdentity.KeyGroupParentId);
            }

            private void Cleanup()
            {
                _changes.GetValueOrNone(ElementIdentity)
                    .MatchSome(c =>
                               {
                                   // Reference check: a stale instance that finishes after its
                                   // entry was appended to or refreshed must not remove the newer
                                   // entry.
                                   if (c == this)
                                   {
                                       _changes.Remove(ElementIdentity);
                                   }
                               });
            }
        }
    }
}
