using Commands.Base;
using Commands.CmdParameters.Lists.BootloaderList;
using System.Windows.Input;
using Types.ElectronicProducts.BootloaderList;

namespace Commands.BootloaderList
{
  /// <summary>
  /// Deletes the bootloader selected in the bootloader list when the user is authorized and the
  /// entry is a bootloader, not one of the list's headers.
  /// </summary>
  public class CmdDeleteSelectedBootloader : CmdBase, ICommand
  {
    public CmdDeleteSelectedBootloader()
    {
      _CanExecuteMethod = CanExecuteMethod;
      _ExecuteMethod = ExecuteMethod;
    }

    public bool CanExecuteMethod(object parameter)
    {
      var param = parameter as CmdParamsDeleteSelectedBootloader;
      if (param?.SelectedBootloader == null)
        return false;

      if (param.SelectedBootloader.ItemType == BootloaderListItemType.WallBootloaders || param.SelectedBootloader.ItemType == BootloaderListItemType.MobileBootloaders)
        return false;

      return param.IsAuthorized;
    }

    public void ExecuteMethod(object parameter)
    {
      if (!CanExecuteMethod(parameter))
        return;

      ActionManager.BootloadersActions.DeleteSelectedBootloaderAsync(((CmdParamsDeleteSelectedBootloader)parameter).SelectedBootloader);
    }
  }
}
