/*
 * Enables or disables one selected downloader in the downloader list through the downloader list
 * actions. Rows of type SpecialSettings and AddDownloader are refused, as are null parameters and
 * a missing selection.
 */
namespace Commands.ElectronicProducts.Downloaders
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.Lists.DownloaderList;
  using Interfaces.Entities.ElectronicProducts;
  using Types.Entities.ElectronicProducts;

  public class CmdEnableDisableDownloader : CmdBase, ICommand
  {

    public CmdEnableDisableDownloader()
    {
      this._CanExecuteMethod = CanExecuteMethod;
      this._ExecuteMethod = ExecuteMethod;
    }

    public Boolean CanExecuteMethod(Object parameter)
    {
      if (parameter == null)
        return false;

      // A non-null parameter of another type throws InvalidCastException here instead of returning
      // false.
      CmdParamsEnableDisableDownloader command = (CmdParamsEnableDisableDownloader)parameter;

      if (command == null)
        return false;

      if (command.SelectedDownloader == null)
        return false;

      // NodeIsSelected returns true for the two row types that are not real downloaders, and that
      // makes the command unavailable on them.
      if (this.NodeIsSelected(command.SelectedDownloader))
        return false;

      return true;
    }

    public void ExecuteMethod(Object parameter)
    {
      if (!this.CanExecuteMethod(parameter))
        return;

      var command = (CmdParamsEnableDisableDownloader)parameter;

      // The list action takes a collection, so the single selection is wrapped in a one-element
      // ObservableCollection<Object>.
      var collection = new ObservableCollection<Object>();
      collection.Add(command.SelectedDownloader);


      ClassFactory.Managers.ActionManager().DownloaderListActions.EnableDisableDownloadersAsync(command.List, collection);
    }


    /// <summary>
    /// The item must implement IDownloader or the cast throws. Every DownloaderType other than the
    /// two tested returns false.
    /// </summary>
    private Boolean NodeIsSelected(Object item)
    {
      var download = (IDownloader)item;

      if (download.DownloaderType == DownloaderType.SpecialSettings)
        return true;

      if (download.DownloaderType == DownloaderType.AddDownloader)
        return true;

      return false;
    }
  }
}
