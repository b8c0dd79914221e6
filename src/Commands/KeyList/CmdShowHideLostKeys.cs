/*
 * Passes the checked state of the Show/Hide lost keys option to the key list or to the lockchart,
 * depending on which top menu is active. With another menu active, or when the option is absent,
 * nothing is shown or hidden.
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
	public class CmdShowHideLostKeys : CmdBase, ICommand
	{
		public CmdShowHideLostKeys()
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
			// Each menu is fetched through its own GetSimpleTopMenu call, so each view follows its
			// own option.
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.KeyListTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.KeyListTopMenu).GetContextOption(ContextOptionType.ShowHideLostKeys);
				if (contextOption != null)
				{
					// The option's current IsChecked is forwarded unchanged; this command does not
					// flip it.
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInKeyList(KeyListShowHideOption.LostKeys, contextOption.IsChecked);
				}
			}
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.LockchartTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.LockchartTopMenu).GetContextOption(ContextOptionType.ShowHideLostKeys);
				if (contextOption != null)
				{
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInLockchart(KeyListShowHideOption.LostKeys, contextOption.IsChecked);
				}
			}
		}
	}
}
