/*
 * Represents a bindable header item that can be loaded from a DTO and unloaded so the object can
 * be reused. Each property setter raises a change notification through Changed. LoadFromDto copies
 * name, marking, programming state and group mode, and builds a toggle command whose callback
 * writes the new group mode back. Unload clears all of these. After Init, an element update whose
 * identity equals the loaded one reloads the item from the new DTO. Dispose removes that
 * subscription.
 */
using OnlineSOs.Entities.Lockchart;
using Optional;
using Optional.Collections;
using System;
using System.Windows.Input;
using UIModel.Lockchart.UiItems.Commands;

namespace UIModel.Lockchart.UiItems
{
	public class LoadableLockchartHeaderItem : UIModel.Base.UIBase, ILoadableLockchartHeaderItem
	{
		private readonly IGroupModeHandler _groupModeHandler;
		private readonly ILockchartElementUpdatesSource _updatesSource;
		private Option<HeaderElementIdentityDto> _identity = Option.None<HeaderElementIdentityDto>();
		private bool _isSelected;
		private string _name;
		private bool _isLoaded;
		private HeaderGroupMode _groupMode;
		private ToggleGroupModeCommand _command;
		private ElementStateDto _elementState;
		private string _marking;

		public LoadableLockchartHeaderItem(IGroupModeHandler groupModeHandler, ILockchartElementUpdatesSource updatesSource)
		{
			_groupModeHandler = groupModeHandler;
			_updatesSource = updatesSource;
		}

		public string Name { 
			get => _name; 
			private set
			{
				_name = value;
				Changed("Name");
			}
		}

		public string Marking
		{
			get => _marking;
			private set
			{
				_marking = value;
				Changed("Marking");
			}
		}

		public bool IsSelected
		{
			get => _isSelected;
			set
			{
				_isSelected = value;
				Changed("IsSelected");
			}
		}

		public bool IsLoaded
		{
			get => _isLoaded;
			private set
			{
				_isLoaded = value;
				Changed("IsLoaded");
			}
		}

		public ElementStateDto ElementState
		{
			get => _elementState;
			private set
			{
				_elementState = value;
				Changed("ElementState");
			}
		}

		public ICommand ToggleGroupModeCommand
		{
			get => _command;
			private set
			{
				// The value is cast to ToggleGroupModeCommand, so null is accepted but any other
				// ICommand type throws InvalidCastException.
				_command = (ToggleGroupModeCommand)value;
				Changed("ToggleGroupModeCommand");
			}
		}

		/// <summary>
		/// Gives null while nothing is loaded.
		/// </summary>
		public HeaderElementIdentityDto Identity => _identity.ValueOr((HeaderElementIdentityDto)null);

		public HeaderGroupMode GroupMode
		{
			get => _groupMode;
			private set
			{
				_groupMode = value;
				Changed("GroupMode");
			}
		}

		public void Init()
		{
			_updatesSource.ElementChanged += OnElementChanged;
		}

		public void LoadFromDto(LockchartHeaderItemDto dto)
		{
			_identity = dto.Identity.Some();
			Name = dto.Name;
			// A DTO without a programming state leaves ElementState null.
			ElementState = dto.GetProgrammingState().ValueOr((ElementStateDto)null);
			IsLoaded = true;
			GroupMode = _groupModeHandler.GetGroupMode(dto);
			Marking = dto.Marking;
			// A new command is built on each load, bound to that load's DTO.
			ToggleGroupModeCommand = new ToggleGroupModeCommand(_groupModeHandler, dto, (m) => GroupMode = m);
			// Identity has no setter, so its change is announced here explicitly.
			Changed("Identity");
		}

		public void Unload()
		{
			_identity = Option.None<HeaderElementIdentityDto>();
			Name = null;
			ElementState = null;
			IsLoaded = false;
			GroupMode = HeaderGroupMode.None;
			Marking = null;
			ToggleGroupModeCommand = null;
			Changed("Identity");
		}

		public void Dispose()
		{
			_updatesSource.ElementChanged -= OnElementChanged;
		}

		private void OnElementChanged(object sender, LockchartHeaderItemDto dto)
		{
			// Updates are ignored while unloaded; otherwise only a matching identity triggers a
			// reload.
			_identity.MatchSome((i) =>
			{
				if (i.Equals(dto.Identity))
				{
					LoadFromDto(dto);
				}
			});
		}
	}
}
