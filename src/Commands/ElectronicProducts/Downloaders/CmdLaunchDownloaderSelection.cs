/*
 * Opens the downloader selection for the downloader carried by the parameter. The check tests the
 * parameter's type with `is` before casting, so a wrong type returns false instead of throwing.
 * The command is available whenever the parameter has a non-null Downloader.
 */
using System;

using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;

namespace Commands.ElectronicProducts.Downloaders
{
  public class CmdLaunchDownloaderSelection : CmdBase, ICommandBase
  {
    IClassFactory _ClassFactory;

    #region Constructors
    public CmdLaunchDownloaderSelection(IClassFactory classFactory)
    {
      this._ClassFactory = classFactory;
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion Constructors

    #region Methods
    public Boolean OnCanExecute(Object parameter)
    {
      if (parameter == null)
        return false;

      // After this type test, the following `as` cast cannot yield null, and a parameter of the
      // wrong type is refused without an exception.
      if (!(parameter is CmdParamsLaunchDownloaderSelection))
        return false;

      var command = parameter as CmdParamsLaunchDownloaderSelection;

      if (command == null)
        return false;

      if (command.Downloader == null)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      CmdParamsLaunchDownloaderSelection command = (CmdParamsLaunchDownloaderSelection)parameter;

      // The check tested command.Downloader, while the value passed on comes from
      // GetItem<IDownloader>() on the same parameter.
      ActionManager.DownloadersActions.LaunchDownloaderSelection(command.GetItem<IDownloader>());
    }
    #endregion
  }
}
