/*
 * Reads one firmware field by splitting a "sector;firmware" ID, fetching the field through the
 * firmware actions, and handing the result to the message manager in a FirmwareGetFieldMessage. It
 * then holds the thread in an empty counting loop before returning. Unlike CmdGetDownloaderField,
 * the fetched result is used here, and it goes out with Process rather than Send.
 */
namespace Commands.ElectronicProducts.Firmwares
{
  using System;
  using System.Windows.Input;
  using Commands.Base;
  using Commands.CmdParameters.Fields;
  using Interfaces.Actions;
  using Interfaces.Commands;
  using IoCContainer;
  using Messages.ElectronicProducts.Firmwares;

  public class CmdGetFirmwareField : CmdBase, ICommand
  {
    #region Constructors

    public CmdGetFirmwareField()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods

    public Boolean OnCanExecute(Object parameter)
    {
      ICmdParamsGetEntityField cmdParameters = (CmdParamsGetEntityField)parameter;

      if (cmdParameters == null)
        return false;

      if (cmdParameters.ID == String.Empty)
        return false;

      // Field numbers below 1 are refused.
      if (cmdParameters.IDField <= 0)
        return false;

      return true;
    }

    public void OnExecute(Object parameter)
    {
      if (!this.OnCanExecute(parameter))
        return;

      ICmdParamsGetEntityField cmdParameters = (CmdParamsGetEntityField)parameter;
      IActionManager actionManager = IoC.Resolve<IActionManager>();

      // "7;1024" splits at index 1 into sector 7 and firmware 1024. Without ';', Substring(0, -1)
      // throws ArgumentOutOfRangeException. Non-digit parts make Int32.Parse throw
      // FormatException.
      var separatorPosition = cmdParameters.ID.IndexOf(";");

      var sectorID = Int32.Parse(cmdParameters.ID.Substring(0, separatorPosition));
      var firmwareIDGDC = Int32.Parse(cmdParameters.ID.Substring(separatorPosition + 1, cmdParameters.ID.Length - (separatorPosition + 1)));

      var result = actionManager.FirmwareActions.GetFirmwareField(sectorID, firmwareIDGDC, cmdParameters.IDField);


      // The result is handed on before the pause below starts.
      MessageManager.Process(new FirmwareGetFieldMessage(result));

      //====================================================================================================================
      /* This method has to be called to simulate a pause between the consecutive downloads of Firmware or Downloader fields.
       * If we don't use this method then, in some cases, the consecutive downloades will cause MyConnexEngine to hang.
       */
      ElapseTime();
      //====================================================================================================================
    }

    /// <summary>
    /// 100 million empty iterations of a long counter. The delay therefore varies with the machine,
    /// and the thread that called OnExecute stays blocked throughout.
    /// </summary>
    private void ElapseTime()
    {
      for (long x = 0; x <= 99999999; x++) { }
    }

    #endregion
  }
}
