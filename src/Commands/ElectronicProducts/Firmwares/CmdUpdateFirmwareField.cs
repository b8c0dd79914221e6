/*
 * Writes one changed firmware field under the same acceptance rules as CmdUpdateDownloaderField.
 * Those rules are a non-empty ID, a positive field number, non-empty text for Application,
 * FileName and System, and a new value that differs from the old one. PDOptions values are
 * narrowed to Byte before being sent. SetFirmwareField then receives the entity, the sector and
 * firmware numbers parsed from the ID, the field and both values.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Windows.Input;
  using Commands.Base;
  using Commands.CmdParameters.Fields;
  using Interfaces.Commands;
  using Interfaces.Entities.ElectronicProducts;
  using IoCContainer;
  using Types.ElectronicProducts.Firmwares;
  using Interfaces.Actions;

  public class CmdUpdateFirmwareField : CmdBase, ICommand
  {
    #region Constructors

    public CmdUpdateFirmwareField()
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

      // These three fields hold text. A null or empty new value is refused, and a NewValue that is
      // not a string makes the cast throw.
      switch (cmdParameters.IDField)
      {
        case (Int32)IDFieldFirmware.Application:
        case (Int32)IDFieldFirmware.FileName:
        case (Int32)IDFieldFirmware.System:
        {
          if (String.IsNullOrEmpty((String)cmdParameters.NewValue))
            return false;
          }
          break;

        default: break;
      }

      // A Boolean new value needs a Boolean old value, because a null or differently typed
      // OldValue makes the unboxing throw.
      if (cmdParameters.NewValue is Boolean)
      {
        Boolean newValue = (Boolean)cmdParameters.NewValue;
        Boolean oldValue = (Boolean)cmdParameters.OldValue;

        if (newValue == oldValue)
          return false;
      }

      // Strings compare by value with ==. Through the else-if, every non-string value, Booleans
      // included, is compared with Object.Equals, so 3 against 3 is unchanged.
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
      IActionManager actionManager = IoC.Resolve<IActionManager>();

      // "2;9" gives sector 2 and firmware 9. A missing ';' makes Substring throw, and non-digit
      // parts make Int32.Parse throw FormatException.
      var separatorPosition = cmdParameters.ID.IndexOf(";");

      var sectorID = Int32.Parse(cmdParameters.ID.Substring(0, separatorPosition));
      var firmwareIDGDC = Int32.Parse(cmdParameters.ID.Substring(separatorPosition + 1, cmdParameters.ID.Length - (separatorPosition + 1)));
      var oldValue = cmdParameters.OldValue;
      var newValue = cmdParameters.NewValue;

      // CLIQConnect specific patch
      if (cmdParameters.IDField == (Int32)IDFieldFirmware.PDOptions)
      {
        // Both values must be boxed RemotePDOptionsType values, and a null makes the unboxing
        // throw. After this step the action receives boxed Byte values instead of the enum.
        oldValue = (Byte)(RemotePDOptionsType)oldValue;
        newValue = (Byte)(RemotePDOptionsType)newValue;
      }

      // Entity must implement IFirmware or the cast throws.
      actionManager.FirmwareActions.SetFirmwareField((IFirmware)cmdParameters.Entity, sectorID, firmwareIDGDC, cmdParameters.IDField, oldValue, newValue);
    }

    #endregion
  }
}
