/*
 * Closes the current frame and returns to another one. OnExecute first broadcasts
 * RemoveFrameMessage and drops the frame's view model from ClassFactory.Frames. Then, unless
 * ShowFrameType is None, it sends ShowFrameMessage for the target. Three listed transitions send
 * it with false, and every other pair uses the one-argument form.
 */
using Commands.Base;
using Commands.CmdParameters.General;
using MessagesManager.Messages.FrameManager;
using Types.Views;

namespace Commands.General
{
  public class CmdCloseFrameAndComeBackPreviousFrame : CmdBase
  {
    #region Constructors

    public CmdCloseFrameAndComeBackPreviousFrame()
    {
      _CanExecuteMethod = OnCanExecute;
      _ExecuteMethod = OnExecute;
    }

    #endregion //Constructors

    #region Public methods

    public bool OnCanExecute(object parameter)
    {
      return true;
    }

    public void OnExecute(object parameter)
    {
      if (!OnCanExecute(parameter))
        return;

      var param = (CmdParamsCloseFrameAndComeBackPreviousFrame)parameter;

      MessageManager.Send(new RemoveFrameMessage(param.HideFrameType));
      ClassFactory.Frames.RemoveViewModel(param.HideFrameType);

      // When ShowFrameType is None, the command only closes: the hidden frame is removed and
      // nothing is shown.
      if (param.ShowFrameType != FrameType.None)
      {
        //For some transitions the frame to come back to is shown without its default behaviour.

        var found = false;

        //from ticket transaction to ticket
        if (param.HideFrameType == FrameType.TicketTransaction &&
            param.ShowFrameType == FrameType.Tickets)
        {
          // For example, hiding TicketTransaction with ShowFrameType Tickets sets found and sends
          // ShowFrameMessage(Tickets, false).
          found = true;
          MessageManager.Send(new ShowFrameMessage(param.ShowFrameType, false));
        }

        //From simtrac transaction to simtracs
        if (param.HideFrameType == FrameType.SimTracTransaction &&
            param.ShowFrameType == FrameType.Sims)
        {
          found = true;
          MessageManager.Send(new ShowFrameMessage(param.ShowFrameType, false));
        }

        //From sim support transaction to sims
        if (param.HideFrameType == FrameType.SimSupportTransaction &&
            param.ShowFrameType == FrameType.Sims)
        {
          found = true;
          MessageManager.Send(new ShowFrameMessage(param.ShowFrameType, false));
        }

        // A matched transition returns here, so the target frame is not shown a second time
        // through the default form below.
        if (found)
          return;

        MessageManager.Send(new ShowFrameMessage(param.ShowFrameType));
      }
    }

    #endregion //Public methods
  }
}
