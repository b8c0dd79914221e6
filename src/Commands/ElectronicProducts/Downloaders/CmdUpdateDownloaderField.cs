/*
 * Writes one changed downloader field. OnCanExecute accepts only a non-empty ID, a positive field
 * number, a non-empty new value for the Name, Filename and HardwareVersion fields, and a new value
 * that differs from the old one. OnExecute repeats the check, then splits the "sector;downloader"
 * ID into two integers. It passes the entity, both numbers, the field and both values to
 * SetDownloaderField.
 */
namespace Commands.ElectronicProducts.Downloaders
{
  using System;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.Fields;
  using Interfaces.Commands;
  using Interfaces.Entities.ElectronicProducts;
  using Types.Entities.ElectronicProducts;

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
      ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

      if (cmdParameters == null)
        return false;

      if (cmdParameters.ID == String.Empty)
        return false;

      if (cmdParameters.IDField <= 0)
        return false;

      // These three fields hold text, so a null or empty new value is refused. NewValue must be a
      // string or null here, otherwise the cast throws InvalidCastException.
      switch (cmdParameters.IDField)
      {
        case (Int32)IDFieldDownloader.Name:
        case (Int32)IDFieldDownloader.Filename:
        case (Int32)IDFieldDownloader.HardwareVersion:
        {
          if (String.IsNullOrEmpty((String)cmdParameters.NewValue))
            return false;
        }
        break;

        default: break;
      }

      // A Boolean new value requires a Boolean old value, because a null or differently typed
      // OldValue makes the unboxing throw. For example, true against true is refused as no change.
      if (cmdParameters.NewValue is Boolean)
      {
        Boolean newValue = (Boolean)cmdParameters.NewValue;
        Boolean oldValue = (Boolean)cmdParameters.OldValue;

        if (newValue == oldValue)
          return false;
      }

      // Strings compare by value with ==, so "A" against "A" counts as unchanged. Because the
      // else-if hangs off this test, every non-string value, Booleans included, is also compared
      // with Object.Equals. That compares boxed numbers by value (5 against 5 is unchanged) and
      // treats two nulls as equal.
      if (cmdParameters.NewValue is String)
      {
        var newValue = (String)cmdParameters.NewValue;
        var oldValue = (String)cmdParameters.OldValue;

        if (newValue == oldValue)
          return false;
      }
      else if (Object.Equals(cmdParameters.NewValue, cmdParameters.OldValue))
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

      // This is the same split as in CmdGetDownloaderField: "4;20" gives sector 4 and downloader
      // 20. The same exceptions apply to a missing ';' or non-digit parts.
      var separatorPosition = cmdParameters.ID.IndexOf(";");

      var sectorID = Int32.Parse(cmdParameters.ID.Substring(0, separatorPosition));
      var downloaderIDGDC = Int32.Parse(cmdParameters.ID.Substring(separatorPosition + 1, cmdParameters.ID.Length - (separatorPosition + 1)));
      var oldValue = cmdParameters.OldValue;
      var newValue = cmdParameters.NewValue;

      // Entity must implement IDownloader or the cast throws. Old and new values are passed on
      // unchanged.
      ActionManager.DownloadersActions.SetDownloaderField((IDownloader)cmdParameters.Entity, sectorID, downloaderIDGDC, cmdParameters.IDField, oldValue, newValue);
    }

    #endregion
  }
}
