/*
 * Applies the Show/Hide broken keys option of the active top menu to the view that menu belongs
 * to. That is the key list when the key list menu is active, and the lockchart when the lockchart
 * menu is active. Any other active menu, or a menu lacking the option, leaves both views
 * untouched.
 */
using Commands.Base;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using System;
using System.Windows.Input;
using Types.KeyList;
using Types.Views;
namespace Commands.KeyList
{
	public class CmdShowHideBrokenKeys : CmdBase, ICommand
	{
		public CmdShowHideBrokenKeys()
		{
			this._CanExecuteMethod = new Predicate<object>(this.CanExecuteMethod);
			this._ExecuteMethod = new Action<object>(this.ExecuteMethod);
		}
		public bool CanExecuteMethod(object parameter)
		{
			return true;
		}
		public void ExecuteMethod(object parameter)
		{
			if (!this.CanExecuteMethod(parameter))
			{
				return;
			}
			ISimpleTopMenuService service = CmdBase.ClassFactory.Managers.ServiceManager().GetService<ISimpleTopMenuService>();
			IContextOptionCollection activeSimpleTopMenu = service.GetActiveSimpleTopMenu();
			// Only one of the two branches can match, as both test the same menu type against
			// different values.
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.KeyListTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.KeyListTopMenu).GetContextOption(ContextOptionType.ShowHideBrokenKeys);
				if (contextOption != null)
				{
					// IsChecked is passed as it stands; this command does not toggle it.
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInKeyList(KeyListShowHideOption.BrokenKeys, contextOption.IsChecked);
				}
			}
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.LockchartTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.LockchartTopMenu).GetContextOption(ContextOptionType.ShowHideBrokenKeys);
				if (contextOption != null)
				{
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInLockchart(KeyListShowHideOption.BrokenKeys, contextOption.IsChecked);
				}
			}
		}
	}
}
