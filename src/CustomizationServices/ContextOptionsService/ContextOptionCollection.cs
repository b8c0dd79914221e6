/*
 * Holds the child context options of one parent option and tells bound views when any child
 * changes. Each item gets two handlers. The overridden insert, set, remove and clear methods
 * manage one that reports any property change as a Replace of that item. A CollectionChanged
 * handler wires a second one that reports a visibility change as a Reset. Lookups and command
 * refreshes walk the tree recursively through each option's SubItems, depth first, and stop at the
 * first match.
 */
using Commands.Base;
using Interfaces.UI.ContextOptions;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Types.Views;

namespace CustomizationServices.ContextOptionsService
{
	public class ContextOptionCollection : ObservableCollection<IContextOption>, IContextOptionCollection
	{
		/// <summary>
		/// Parent, collection type and text are plain stored values whose setters raise no
		/// notification.
		/// </summary>
		IContextOption _Parent;
		ContextOptionsCollectionType _ContextOptionsCollectionType;
		string _Text;

		public ContextOptionCollection(IContextOption parent)
		{
			Parent = parent;
			// Subscribing to its own event lets every add, replace or remove also attach or detach
			// the visibility handler.
			CollectionChanged += new NotifyCollectionChangedEventHandler(OnCollectionChanged);
		}

		//------------------------------------------
		// Override methods to subscribe and unsubscribe to the PropertyChanged event
		//------------------------------------------
		protected override void InsertItem(int index, IContextOption contextOption)
		{
			base.InsertItem(index, contextOption);
			// The handler is added once per insert, so an item inserted twice reports each
			// property change twice.
			contextOption.PropertyChanged += ContexOption_PropertyChanged;
		}

		protected override void RemoveItem(int index)
		{
			// The handler is removed before the base call, while Items[index] still refers to the
			// outgoing item.
			Items[index].PropertyChanged -= ContexOption_PropertyChanged;

			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (IContextOption option in Items)
			{
				option.PropertyChanged -= ContexOption_PropertyChanged;
			}

			base.ClearItems();
		}

		protected override void SetItem(int index, IContextOption item)
		{
			// The outgoing item is detached before base.SetItem overwrites the slot; detaching
			// afterwards would detach the new item instead.
			Items[index].PropertyChanged -= ContexOption_PropertyChanged;
			base.SetItem(index, item);

			item.PropertyChanged += ContexOption_PropertyChanged;
		}


		//------------------------------------------
		// Properties
		//------------------------------------------
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}

		public IContextOption Parent
		{
			get
			{
				return _Parent;
			}
			set
			{
				_Parent = value;
			}
		}

		public ContextOptionsCollectionType ContextOptionsCollectionType
		{
			get
			{
				return _ContextOptionsCollectionType;
			}
			set
			{
				_ContextOptionsCollectionType = value;
			}
		}

		//------------------------------------------
		// Methods
		//------------------------------------------

		public void RefreshCommands()
		{
			int numOptions = this.Count();

			for(int i=0; i < numOptions; i++)
			{
				IContextOption option = this[i];

				RefreshOneCommand(option);
			}
		}

		public IContextOption GetContextOption(CategoryContextOptionsType categoryContextOptionsType)
		{
			int numOptions = this.Count();

			IContextOption ret;

			for(int i =0; i < numOptions; i++)
			{
				IContextOption option = this[i];

				// GetOption checks an option before its children, so a matching parent wins over
				// any matching descendant, and an earlier sibling's whole subtree is searched
				// before a later sibling.
				ret = GetOption(categoryContextOptionsType, option);
				if(ret != null)
				{
					return ret;
				}
			}

			// A category that is not found gives null, whereas a missing option type in the
			// overload below throws ContextOptionNotFoundException.
			return null;
		}


		public IContextOption GetContextOption(ContextOptionType contextOptionType)
		{
			int numOptions = this.Count();

			IContextOption ret;

			for(int i =0; i < numOptions; i++)
			{
				IContextOption option = this[i];

				ret = GetOption(contextOptionType, option);
				if ( ret != null)
				{
					return ret;
				}
			}

			throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionNotFoundException(contextOptionType);
		}


		public IContextOption GetContextOption(int index)
		{
			// Only the upper bound is checked, so a negative index goes straight to the underlying
			// list indexer.
			if (index < GetNumContextOptions())
			{
				return this.Items[index];
			}

			throw new CustomExceptions.Services.CustomizationServices.ContextOptions.ContextOptionNotFoundException();
		}


		public int GetNumContextOptions()
		{
			return this.Count();
		}

		public void SetContextOptionsCommandParameter(ContextOptionType contextOptionType, object cmdParams)
		{
			IContextOption contextOption = GetContextOption(contextOptionType);

			// The lookup throws when the type is missing. The option's command must be a non-null
			// CmdBase for the cast and the Refresh call, which runs after the assignment so it
			// sees the new parameter.
			contextOption.CommandParameter = cmdParams;
			((CmdBase)contextOption.Command).Refresh();
		}

		public void SetContextOptionsCommand(ContextOptionType contextOptionType, ICommand cmd)
		{
			IContextOption contextOption = GetContextOption(contextOptionType);

			// Assigning through the property raises the Command notification; the new command is
			// then cast and refreshed, so cmd must be a non-null CmdBase.
			contextOption.Command = cmd;
			((CmdBase)contextOption.Command).Refresh();
		}

		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// A Replace carries the same item in both lists, so a Replace raised for a property
			// change adds and then removes this handler, which leaves the subscription count
			// unchanged.
			if(e.NewItems!=null)
			{
				foreach(IContextOption item in e.NewItems)
				{
					item.PropertyChanged += OnItemPropertyChanged;
				}
			}

			if(e.OldItems!=null)
			{
				foreach(IContextOption item in e.OldItems)
				{
					item.PropertyChanged -= OnItemPropertyChanged;
				}
			}
		}

		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A change to IsVisible raises a Reset in addition to the Replace already raised by
			// ContexOption_PropertyChanged, and the Reset tells listeners to re-read the whole
			// collection.
			if(e.PropertyName == "IsVisible")
			{
				// This one-argument call is ObservableCollection's OnCollectionChanged, which
				// raises CollectionChanged; the Reset has no item lists, so the handler above
				// changes no subscriptions.
				OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			}
		}

		IContextOption GetOption(ContextOptionType contextOptionType, IContextOption contextOption)
		{
			if (contextOption.ContextOptionType == contextOptionType)
			{
				return contextOption;
			}

			if (contextOption.SubItems != null)
			{
				int numOptions = contextOption.SubItems.GetNumContextOptions();

				for(int i =0; i< numOptions; i++)
				{
					IContextOption contextOptionRet = GetOption(contextOptionType, contextOption.SubItems[i]);

					if(contextOptionRet != null)
					{
						return contextOptionRet;
					}
				}
			}

			return null;
		}

		IContextOption GetOption(CategoryContextOptionsType categoryContextOptionsType, IContextOption contextOption)
		{
			if(contextOption.CategoryType == categoryContextOptionsType)
			{
				return contextOption;
			}

			if(contextOption.SubItems != null)
			{
				int numOptions = contextOption.SubItems.GetNumContextOptions();

				for(int i=0; i < numOptions; i++)
				{
					IContextOption contextOptionRet = GetOption(categoryContextOptionsType, contextOption.SubItems[i]);
					if(contextOptionRet!=null)
					{
						return contextOptionRet;
					}
				}
			}

			return null;
		}

		void RefreshOneCommand(IContextOption contextOption)
		{
			// Hidden entries are skipped together with all their children, so a child under such
			// an entry is never refreshed.
			if (contextOption.IsVisible == false)
			{
				return;
			}


			if (contextOption.Command != null)
			{
				((CmdBase)contextOption.Command).Refresh();
			}

			if (contextOption.SubItems != null)
			{
				for (int i = 0; i < contextOption.SubItems.GetNumContextOptions(); i++)
				{
					RefreshOneCommand(contextOption.SubItems[i]);
				}
			}
		}

		void ContexOption_PropertyChanged( object sender, PropertyChangedEventArgs e)
		{
			var itemChanged = ( IContextOption ) sender;

			// IndexOf returns the first position of the item, so for a duplicate the Replace names
			// the first copy; the old and new item are the same object.
			OnCollectionChanged(  new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Replace, itemChanged, itemChanged, IndexOf( itemChanged) )  );
		}


	}
}
