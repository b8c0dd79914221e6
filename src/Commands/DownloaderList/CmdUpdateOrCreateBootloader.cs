/*
 * Saves a bootloader from its card. OnCanExecute accepts only Edit or Create mode, with a
 * bootloader whose Filename is non-empty and whose Name is not blank. Edit updates the bootloader
 * and closes the card. Create starts CreateBootloaderAsync with param.BinaryData.
 */
using Commands.Base;
using Commands.CmdParameters.Lists.BootloaderList;
using System.Windows.Input;
using Types.General;

namespace Commands.DownloaderList
{
  /// <summary>
  /// Updates an existing bootloader or creates a new one depending on Mode.
  /// </summary>
  public class CmdUpdateOrCreateBootloader : CmdBase, ICommand
  {
    #region Private methods

    public CmdUpdateOrCreateBootloader()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    public bool OnCanExecute(object parameter)
    {
      // A direct cast: a null parameter yields null and returns false below, but a parameter of
      // another type throws.
      var param = (CmdParamsUpdateOrCreateBootloader)parameter;

      if (param == null)
        return false;

      if (param.Mode != UIBehaviour.Edit &&
          param.Mode != UIBehaviour.Create)
        return false;

      if (param.Bootloader == null)
        return false;

      // Name needs at least one non-whitespace character, while Filename only needs to be
      // non-empty. For example, a Name of " " fails but a Filename of " " passes.
      if (string.IsNullOrEmpty(param.Bootloader.Filename) || string.IsNullOrWhiteSpace(param.Bootloader.Name))
        return false;

      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsUpdateOrCreateBootloader)parameter;

      switch (param.Mode)
      {
        case UIBehaviour.Edit:
          ActionManager.BootloadersActions.UpdateBootloaderAndCloseCard(param.Bootloader);
          break;

        case UIBehaviour.Create:
          // BinaryData is passed only when creating; an edit sends the bootloader alone. The async
          // call is not awaited.
          ActionManager.BootloadersActions.CreateBootloaderAsync(param.Bootloader, param.BinaryData);
          break;
      }
    }

    #endregion //Private methods
  }
}
