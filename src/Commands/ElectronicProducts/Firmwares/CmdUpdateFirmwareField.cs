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

  /// <summary>
  /// Command that writes one firmware field. It is refused when the value is unchanged, and when a
  /// required text field would become empty.
  /// </summary>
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
      // A direct cast, so a parameter of another type throws.
      ICmdParamsUpdateEntityField command = (CmdParamsUpdateEntityField)parameter;

      if (command == null)
        return false;

      if (command.ID == String.Empty)
        return false;

      if (command.IDField <= 0)
        return false;

      switch (command.IDField)
      {
        case (Int32)IDFieldFirmware.Application:
        case (Int32)IDFieldFirmware.FileName:
        case (Int32)IDFieldFirmware.System:
        {
          // Application, FileName and System must stay non-empty. These three fields expect a
          // string value here.
          if (String.IsNullOrEmpty((String)command.NewValue))
            return false;
          }
          break;

        default: break;
      }

      // For a Boolean value the old value is unboxed as well, so OldValue must also be a Boolean.
      if (command.NewValue is Boolean)
      {
        Boolean newValue = (Boolean)command.NewValue;
        Boolean oldValue = (Boolean)command.OldValue;

        if (newValue == oldValue)
          return false;
      }

      // Strings are compared by value. Every other type is compared with Object.Equals, which also
      // handles nulls.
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
      IActionManager actionManager = IoC.Resolve<IActionManager>();

      // ID has the form "sector;firmwareID", for example "3;17". Int32.Parse throws if either part
      // is not a number.
      var separatorPosition = command.ID.IndexOf(";");

      var sectorID = Int32.Parse(command.ID.Substring(0, separatorPosition));
      var firmwareIDGDC = Int32.Parse(command.ID.Substring(separatorPosition + 1, command.ID.Length - (separatorPosition + 1)));
      var oldValue = command.OldValue;
      var newValue = command.NewValue;

      // CLIQConnect specific patch
      if (command.IDField == (Int32)IDFieldFirmware.PDOptions)
      {
        oldValue = (Byte)(RemotePDOptionsType)oldValue;
        newValue = (Byte)(RemotePDOptionsType)newValue;
      }

      actionManager.FirmwareActions.SetFirmwareField((IFirmware)command.Entity, sectorID, firmwareIDGDC, command.IDField, oldValue, newValue);
    }

    #endregion
  }
}
