/*
 * Requests one field of one downloader through the downloaders actions. The downloader is
 * identified by a "sector;downloader" ID string, and the field by a positive field number. After
 * the request, the calling thread is held in an empty counting loop before OnExecute returns.
 * Nothing here reads a result from the request.
 */
namespace Commands.ElectronicProducts.Downloaders
{
  using System;
  using System.Windows.Input;

  using Commands.Base;
  using Commands.CmdParameters.Fields;
  using Interfaces.Actions;
  using Interfaces.Commands;
  using Interfaces.GetFieldResults;
  using IoCContainer;

  public class CmdGetDownloaderField : CmdBase, ICommand
  {
    #region Constructors

    public CmdGetDownloaderField()
    {
      this._CanExecuteMethod = OnCanExecute;
      this._ExecuteMethod = OnExecute;
    }

    #endregion

    #region Methods

    public Boolean OnCanExecute(Object parameter)
    {
      // A null parameter becomes null and is refused. A parameter of another type throws
      // InvalidCastException.
      ICmdParamsGetEntityField cmdParameters = (CmdParamsGetEntityField)parameter;

      if (cmdParameters == null)
        return false;

      if (cmdParameters.ID == String.Empty)
        return false;

      // Field numbers start at 1, so zero and negative numbers are refused.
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

      // For "12;345" the separator is at index 2. The first Substring gives "12", and the second
      // takes 6 - 3 = 3 characters from index 3, giving "345". An ID without ';' makes IndexOf
      // return -1, and Substring(0, -1) then throws ArgumentOutOfRangeException. Non-digit parts
      // make Int32.Parse throw FormatException.
      var separatorPosition = cmdParameters.ID.IndexOf(";");

      var sectorID = Int32.Parse(cmdParameters.ID.Substring(0, separatorPosition));
      var downloaderIDGDC = Int32.Parse(cmdParameters.ID.Substring(separatorPosition + 1, cmdParameters.ID.Length - (separatorPosition + 1)));

      actionManager.DownloadersActions.GetDownloaderField(sectorID, downloaderIDGDC, cmdParameters.IDField);

      //====================================================================================================================
      /* This method has to be called to simulate a pause between the consecutive downloads of Downloader or Downloader fields.
       * If we don't use this method then, in some cases, the consecutive downloades will cause MyConnexEngine to hang.
       */
      ElapseTime();
      //====================================================================================================================
    }

    /// <summary>
    /// Counts a long from 0 to 99,999,999, which is 100 million empty iterations. The length of the
    /// pause therefore depends on the machine, and whichever thread called OnExecute stays blocked
    /// for all of it.
    /// </summary>
    private void ElapseTime()
    {
      for (long x = 0; x <= 99999999; x++) { }
    }

    #endregion
  }
}
