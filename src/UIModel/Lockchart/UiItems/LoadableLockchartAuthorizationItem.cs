/*
 * View model for one lockchart cell that can be loaded from a DTO and unloaded again. It exposes
 * the side A authorization and an optional side B, their pending-change flags, and a command for
 * each side. Both sides are ChangeableSide objects sharing the authorization changer and the
 * updates source. Init wires the sides' events to property notifications and subscribes to element
 * updates, and Dispose releases the sides and that subscription. When a cylinder update reports a
 * different side count, side B is copied from side A or unloaded.
 */
using OnlineSOs.Entities.Lockchart;
using System;
using System.Windows.Input;
using UIModel.Base;
using UIModel.Lockchart.UiItems.Commands;
using Interfaces.Communication.TransceiverDispatchers;
using OnlineSOs.Misc.Systems;
using Optional;
using Optional.Unsafe;

namespace UIModel.Lockchart.UiItems
{
	public class LoadableLockchartAuthorizationItem : UIBase, ILoadableLockchartAuthorizationItem, IDisposable
	{
		private readonly ILockchartElementUpdatesSource _updatesSource;
		private readonly ChangeSideCommand _changeSideA;
		private readonly ChangeSideCommand _changeSideB;
		private readonly ChangeableSide _sideA;
		private readonly ChangeableSide _sideB;
		private HeaderElementIdentityDto _cylinderIdentity;
		private HeaderElementIdentityDto _keyIdentity;
		private bool _isSelected;
		private bool _isLoaded;
		/// <summary>
		/// Set from the loaded DTO's identity validity; changing either side needs this flag as
		/// well as IsLoaded.
		/// </summary>
		private bool _elementInfoValid;
		private bool _isDoubleSided;

		public LoadableLockchartAuthorizationItem(IAuthorizationChanger authorizationChanger, ILockchartElementUpdatesSource updatesSource)
		{
			_updatesSource = updatesSource;
			_changeSideA = new ChangeSideCommand(CanChangeSideA, ChangeSideA);
			_changeSideB = new ChangeSideCommand(CanChangeSideB, ChangeSideB);
			_sideA = new ChangeableSide(authorizationChanger, updatesSource);
			_sideB = new ChangeableSide(authorizationChanger, updatesSource);
		}

		public AuthorizationType SideA => GetSideAuthorization(_sideA);

		/// <summary>
		/// Null for single-sided elements, which CanChangeSideB relies on to block side B changes.
		/// </summary>
		public AuthorizationType? SideB => IsDoubleSided ? GetSideAuthorization(_sideB) : (AuthorizationType?)null;

		/// <summary>
		/// Unloaded items report None whatever the side object still holds.
		/// </summary>
		private AuthorizationType GetSideAuthorization(ChangeableSide side) => IsLoaded ? side.AuthorizationType : AuthorizationType.None;

		public bool IsDoubleSided
		{
			get => _isDoubleSided;
			private set
			{
				_isDoubleSided = value;
				Changed(nameof(IsDoubleSided));
			}
		}

		public bool IsSideAPendingChange => IsSidePendingChange(_sideA);

		/// <summary>
		/// Side B never counts as pending while the element is single-sided.
		/// </summary>
		public bool IsSideBPendingChange => IsDoubleSided && IsSidePendingChange(_sideB);

		private bool IsSidePendingChange(ChangeableSide side) => IsLoaded && side.IsPendingChange;

		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				_isSelected = value;
				Changed(nameof(IsSelected));
			}
		}

		public bool IsLoaded
		{
			get => _isLoaded;
			private set
			{
				_isLoaded = value;
				Changed(nameof(IsLoaded));
			}
		}

		public HeaderElementIdentityDto CylinderIdentity
		{
			get => _cylinderIdentity;
			set
			{
				_cylinderIdentity = value;
				Changed(nameof(CylinderIdentity));
			}
		}

		public HeaderElementIdentityDto KeyIdentity
		{
			get => _keyIdentity;
			set
			{
				_keyIdentity = value;
				Changed(nameof(KeyIdentity));
			}
		}

		/// <summary>
		/// Applies a change to each side whose command currently allows it, side A first and then
		/// side B.
		/// </summary>
		public void ChangeAuthorization()
		{
			if (_changeSideA.CanExecute(null))
			{
				_changeSideA.Execute(null);
			}

			if (_changeSideB.CanExecute(null))
			{
				_changeSideB.Execute(null);
			}
		}

		public ICommand ChangeSideACommand => _changeSideA;

		public ICommand ChangeSideBCommand => _changeSideB;

		public void Init()
		{
			InitSide(_sideA, nameof(SideA), nameof(IsSideAPendingChange));
			InitSide(_sideB, nameof(SideB), nameof(IsSideBPendingChange));

			_updatesSource.ElementChanged += OnElementChanged;
		}

		/// <summary>
		/// Minimal ICommand over two delegates; CanExecuteChanged fires only when the owner calls
		/// NotifyCanExecuteChanged.
		/// </summary>
		private class ChangeSideCommand : ICommand
		{
			private readonly Func<bool> _canExecute;
			private readonly Action _execute;

			public ChangeSideCommand(Func<bool> canExecute, Action execute)
			{
				_canExecute = canExecute;
				_execute = execute;
			}

			public event EventHandler CanExecuteChanged;

			public bool CanExecute(object parameter) => _canExecute();

			public void Execute(object parameter) => _execute();

			public void NotifyCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// IsDoubleSided and IsLoaded are set before the sides load. Both commands are re-evaluated
		/// at the end because their answers depend on the new state.
		/// </summary>
		public void LoadFromDto(LockchartAuthorizationItemDto dto)
		{
			IsDoubleSided = dto.SideB.HasValue;
			IsLoaded = true;
			_elementInfoValid = dto.ElementIdentity.IsValid();
			CylinderIdentity = dto.ElementIdentity.GetCylinderHeaderIdentity();
			KeyIdentity = dto.ElementIdentity.GetKeyHeaderIdentity();
			_sideA.LoadSideA(dto);
			dto.SideB.ToOption().MatchSome(_ => _sideB.LoadSideB(dto));

			_changeSideA.NotifyCanExecuteChanged();
			_changeSideB.NotifyCanExecuteChanged();
		}

		/// <summary>
		/// IsLoaded is cleared before the commands are notified, so bound controls see both
		/// commands as not executable; the identities are cleared last.
		/// </summary>
		public void Unload()
		{
			IsDoubleSided = false;
			_elementInfoValid = false;

			IsLoaded = false;

			_changeSideA.NotifyCanExecuteChanged();
			_changeSideB.NotifyCanExecuteChanged();

			_sideA.Unload();
			_sideB.Unload();

			KeyIdentity = null;
			CylinderIdentity = null;
		}

		private void InitSide(ChangeableSide side, string sidePropertyName, string pendingChangePropertyName)
		{
			// Event arguments are ignored; each event just re-announces the matching property of
			// this item.
			side.IsPendingChanged += (s, v) => Changed(pendingChangePropertyName);
			side.AuthorizationChanged += (s, v) => Changed(sidePropertyName);
			side.Init();
		}

		private bool CanChangeSideA() => IsLoaded && _elementInfoValid;

		/// <summary>
		/// SideB.HasValue is false whenever IsDoubleSided is false, so a single-sided element
		/// cannot change side B.
		/// </summary>
		private bool CanChangeSideB() => IsLoaded && _elementInfoValid && SideB.HasValue;

		private void ChangeSideA() => _sideA.ChangeAuthorization();

		private void ChangeSideB() => _sideB.ChangeAuthorization();

		public void Dispose()
		{
			_sideA.Dispose();
			_sideB.Dispose();

			_updatesSource.ElementChanged -= OnElementChanged;
		}

		/// <summary>
		/// Acts only on updates that carry a cylinder programming state for the cylinder this
		/// loaded item shows, and only when the side count differs. A side B that becomes used
		/// starts as a copy of side A, and one that is no longer used is unloaded.
		/// </summary>
		private void OnElementChanged(object sender, LockchartHeaderItemDto e) => e.CylinderProgrammingState.MatchSome(cylinderState =>
		{
			if (!IsLoaded || !e.Identity.Equals(CylinderIdentity))
			{
				return;
			}

			var isDoubleSided = cylinderState.SideB.SideType != Types.Entities.Systems.CylinderSideType.NotUsed;
			if (isDoubleSided == IsDoubleSided)
			{
				return;
			}

			IsDoubleSided = isDoubleSided;
			if (isDoubleSided)
			{
				_sideB.CopyFromSideA(_sideA);
			}
			else
			{
				_sideB.Unload();
			}
			// Only side B's command is refreshed, since side A's permission does not depend on the
			// side count.
			_changeSideB.NotifyCanExecuteChanged();
		});
	}
}
