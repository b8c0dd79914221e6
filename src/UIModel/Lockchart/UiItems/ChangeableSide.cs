/*
 * Tracks one authorization side of one element and any pending change to it. LoadSideA, LoadSideB
 * or CopyFromSideA set the side, the element info and the shown type, then ask the changer for an
 * existing pending change. Init subscribes to changer and element events, and Dispose
 * unsubscribes. When a pending change applies, HandleChange shows its new type, marks the side as
 * pending and awaits the result. On success it keeps the new type, on failure it restores the
 * earlier one, and then it looks for the next pending change. Each set of AuthorizationType raises
 * AuthorizationChanged.
 */
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;
using System;
using System.Threading.Tasks;

namespace UIModel.Lockchart.UiItems
{
	internal class ChangeableSide : IDisposable
	{
		private readonly IAuthorizationChanger _changer;
		private readonly ILockchartElementUpdatesSource _updatesSource;
		private AuthorizationSide _side;
		private Option<AuthorizationElementInfoDto> _elementInfo;
		private Option<IPendingAuthorizationChange> _pendingChange;
		private AuthorizationType _authorizationType;
		/// <summary>
		/// The type restored when a change fails; it is reset on every load and after every
		/// successful change.
		/// </summary>
		private AuthorizationType _authorizationBeforeChange;

		public event EventHandler<AuthorizationType> AuthorizationChanged;
		public event EventHandler<bool> IsPendingChanged;

		public ChangeableSide(IAuthorizationChanger changer, ILockchartElementUpdatesSource updatesSource)
		{
			_changer = changer;
			_updatesSource = updatesSource;
		}

		public AuthorizationType AuthorizationType
		{
			get => _authorizationType;
			private set
			{
				_authorizationType = value;
				AuthorizationChanged?.Invoke(this, _authorizationType);
			}
		}

		public bool IsPendingChange => _pendingChange.HasValue;

		public void Init()
		{
			_changer.AuthorizationChangePending += OnAuthorizationChangePending;
			_updatesSource.ElementChanged += OnElementChanged;
		}

		public void LoadSideA(LockchartAuthorizationItemDto dto)
		{
			_side = AuthorizationSide.A;
			_elementInfo = new AuthorizationElementInfoDto(dto.ElementIdentity, dto.IsKeyProgrammed, dto.IsCylinderSideAProgrammed, dto.IsCylinderExported).Some();
			AuthorizationType = dto.SideA;
			_authorizationBeforeChange = AuthorizationType;
			HandleExistingChange();
		}

		public void LoadSideB(LockchartAuthorizationItemDto dto)
		{
			_side = AuthorizationSide.B;
			_elementInfo = new AuthorizationElementInfoDto(dto.ElementIdentity, dto.IsKeyProgrammed, dto.IsCylinderSideBProgrammed, dto.IsCylinderExported).Some();
			AuthorizationType = dto.SideB ?? AuthorizationType.Blocked;
			_authorizationBeforeChange = AuthorizationType;
			HandleExistingChange();
		}

		public void CopyFromSideA(ChangeableSide sideA)
		{
			_side = AuthorizationSide.B;
			// The copied element info is side A's, so it carries side A's cylinder programming
			// flag even though the side is now B.
			_elementInfo = sideA._elementInfo;
			AuthorizationType = sideA.AuthorizationType;
			_authorizationBeforeChange = AuthorizationType;
			HandleExistingChange();
		}

		/// <summary>
		/// Without element info, later change and element events are ignored until the next load.
		/// </summary>
		public void Unload()
		{
			AuthorizationType = AuthorizationType.Blocked;
			_elementInfo = Option.None<AuthorizationElementInfoDto>();
			_pendingChange = Option.None<IPendingAuthorizationChange>();
			AuthorizationChanged?.Invoke(this, AuthorizationType);
			IsPendingChanged?.Invoke(this, false);
		}

		private void HandleExistingChange()
		{
			_pendingChange = GetExistingChange();
			// The async lambda is not awaited, so HandleExistingChange returns while the change is
			// still running.
			_pendingChange.MatchSome(async (c) =>
			{
				await HandleChange(c);
			});
		}

		private Option<IPendingAuthorizationChange> GetExistingChange()
		{
			// Gives None when no element is loaded.
			return _elementInfo.FlatMap((info) => _changer.GetPendingChange(info, AuthorizationType, _side));
		}

		public void ChangeAuthorization()
		{
			// Submits the currently shown type for this side; does nothing while unloaded.
			_elementInfo.MatchSome((id) => _changer.ChangeAuthorization(id, AuthorizationType, _side));
		}

		private async Task HandleChange(IPendingAuthorizationChange change)
		{
			AuthorizationType = change.NewAuthorizationType;
			IsPendingChanged?.Invoke(this, true);
			var result = await change.GetResult();
			// A canceled change, or one that no longer applies after the side was unloaded or
			// reloaded during the wait, returns early and leaves the shown type and pending state
			// as they are.
			if (result == ChangeResult.Canceled || !ChangeApplies(change))
			{
				return;
			}
			if (result == ChangeResult.Failed)
			{
				AuthorizationType = _authorizationBeforeChange;
			}
			else
			{
				_authorizationBeforeChange = AuthorizationType;
			}
			_pendingChange = Option.None<IPendingAuthorizationChange>();
			IsPendingChanged?.Invoke(this, false);
			// Checks again so that a change queued behind this one is handled next.
			HandleExistingChange();
		}

		private bool ChangeApplies(IPendingAuthorizationChange change)
		{
			// Gives false when no element is loaded.
			var elementInfo = _elementInfo.Map((info) => change.Applies(info, AuthorizationType, _side));
			return elementInfo.ValueOr(false);
		}

		public void Dispose()
		{
			_changer.AuthorizationChangePending -= OnAuthorizationChangePending;
			_updatesSource.ElementChanged -= OnElementChanged;
		}

		private void OnElementChanged(object sender, LockchartHeaderItemDto e)
		{
			_elementInfo.MatchSome((info) => info.UpdateProgrammingInfo(e, _side));
		}

		private void OnAuthorizationChangePending(object sender, AuthorizationChangeEventArgs e)
		{
			_elementInfo.MatchSome((info) =>
			{
				// Only events for this side are handled; the pending change is stored before
				// awaiting, so IsPendingChange is true during the wait.
				if (_side == e.Side)
				{
					var change = e.Change.GetApplicableChange(info, AuthorizationType, _side);
					change.MatchSome(async (c) =>
					{
						_pendingChange = change;
						await HandleChange(c);
					});
				}
			});
		}
	}
}
