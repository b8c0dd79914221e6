/*
 * Toggles the user's lockchart-flipped option. Execute broadcasts FlipLockchartMessage and inverts
 * LockchartFlipped in the in-memory user options. It then saves the new value for the current
 * installation and the authenticated user. If the save fails, the error is logged and the
 * in-memory value stays flipped.
 */
using System;
using Commands.Base;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.SetupOptions;
using Messages.Lockchart;

namespace Commands.Lockchart
{
  public class FlipLockchartCommand : CmdBase
  {
    /// <summary>
    /// The field identifier passed to SaveUserSetupOptionsFieldAsync to pick which user setup field
    /// is saved.
    /// </summary>
    private const int LockchartFlippedFieldId = 1;

    private readonly IMessageManager _messageManager;
    private readonly ISetupOptionsService _setupOptionsService;
    private readonly IApplicationContextService _contextService;
    private readonly ILoggerService _logger;


    public FlipLockchartCommand(IMessageManager messageManager, ISetupOptionsService setupOptionsService, IApplicationContextService contextService, ILoggerService logger)
    {
      _messageManager = messageManager;
      _setupOptionsService = setupOptionsService;
      _contextService = contextService;
      _logger = logger;
    }

    /// <summary>
    /// Overrides Execute directly instead of setting the delegate pair. As an async void method, it
    /// returns to its caller at the await while the save continues.
    /// </summary>
    public override async void Execute(object parameter)
    {
      _messageManager.Send(new FlipLockchartMessage());

      // The value is read before the assignment below, so toFlip holds the new value. For example,
      // a stored false becomes true, and true is what gets saved.
      bool toFlip = !_setupOptionsService.UserOptions.Lockchart.LockchartFlipped;
      int usrID = _contextService.User.AuthenticatedUser.ID;
      int instID = _contextService.Installation.CurrentInstallation.ID;

      _setupOptionsService.UserOptions.Lockchart.LockchartFlipped = toFlip;
      try
      {
        await _setupOptionsService.UserOptions.SaveUserSetupOptionsFieldAsync(instID, usrID, LockchartFlippedFieldId, toFlip);
      }
      catch (Exception e)
      {
        // An exception from the save is logged and swallowed; the flag set above is not reverted.
        _logger.LogException(e);
      }
    }
  }
}
