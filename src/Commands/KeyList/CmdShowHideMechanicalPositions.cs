/*
 * Shows or hides mechanical positions in the key list or in the lockchart, whichever top menu is
 * active. It uses the checked state of that menu's ShowHideMechanicalPositions option. It does
 * nothing when another menu is active or the option is missing.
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
	public class CmdShowHideMechanicalPositions : CmdBase, ICommand
	{
		public CmdShowHideMechanicalPositions()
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
			// The active menu decides which view changes; the other view's option is neither read
			// nor applied.
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.KeyListTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.KeyListTopMenu).GetContextOption(ContextOptionType.ShowHideMechanicalPositions);
				if (contextOption != null)
				{
					// Both the option and the actions are fetched anew on each run through the
					// class factory.
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInKeyList(KeyListShowHideOption.MechanicalPositions, contextOption.IsChecked);
				}
			}
			if (activeSimpleTopMenu.ContextOptionsCollectionType == ContextOptionsCollectionType.LockchartTopMenu)
			{
				IContextOption contextOption = service.GetSimpleTopMenu(ContextOptionsCollectionType.LockchartTopMenu).GetContextOption(ContextOptionType.ShowHideMechanicalPositions);
				if (contextOption != null)
				{
					CmdBase.ClassFactory.Managers.ActionManager().SetupOptionsActions.ShowHideOptionInLockchart(KeyListShowHideOption.MechanicalPositions, contextOption.IsChecked);
				}
			}
		}
	}
}
