namespace Commands.ElectronicProducts.Downloaders
{
  using System;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.Fields;
  using Interfaces.Commands;
  using Interfaces.Entities.ElectronicProducts;
  using Types.Entities.ElectronicProducts;

  /// <summary>
  /// Command that writes one downloader field. It is refused when the value is unchanged or when a
  /// required text field would become empty.
  /// </summary>
  public class CmdUpdateDownloaderField : CmdBase, ICommand
  {
    #region Constructors

    public CmdUpdateDownloaderField()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods

    public Boolean OnCanExecute(Object parameter)
    {
      ICmdParamsUpdateEntityField command = (CmdParamsUpdateEntityField)parameter;

      if (command == null)
        return false;

      if (command.ID == String.Empty)
        return false;

      if (command.IDField <= 0)
        return false;

      switch (command.IDField)
      {
        case (Int32)IDFieldDownloader.Name:
        case (Int32)IDFieldDownloader.Filename:
        case (Int32)IDFieldDownloader.HardwareVersion:
        {
          // Name, Filename and HardwareVersion must stay non-empty, and they expect string values.
          if (String.IsNullOrEmpty((String)command.NewValue))
            return false;
        }
        break;

        default: break;
      }

      // A Boolean new value needs a Boolean old value too, because the old value is unboxed here.
      if (command.NewValue is Boolean)
      {
        Boolean newValue = (Boolean)command.NewValue;
        Boolean oldValue = (Boolean)command.OldValue;

        if (newValue == oldValue)
          return false;
      }

      if (command.NewValue is String)
      {
        var newValue = (String)command.NewValue;
        var oldValue = (String)command.OldValue;

        if (newValue == oldValue)
          return false;
      }
      else if (Object.Equals(command.NewValue, command.OldValue))
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      ICmdParamsUpdateEntityField command = (CmdParamsUpdateEntityField)parameter;

      // ID has the form "sector;downloaderID", for example "3;17" gives 3 and 17. The values are
      // passed on without any conversion.
      var separatorPosition = command.ID.IndexOf(";");

      var sectorID = Int32.Parse(command.ID.Substring(0, separatorPosition));
      var downloaderIDGDC = Int32.Parse(command.ID.Substring(separatorPosition + 1, command.ID.Length - (separatorPosition + 1)));
      var oldValue = command.OldValue;
      var newValue = command.NewValue;

      ActionManager.DownloadersActions.SetDownloaderField((IDownloader)command.Entity, sectorID, downloaderIDGDC, command.IDField, oldValue, newValue);
    }

    #endregion
  }
}
