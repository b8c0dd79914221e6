using System;
using System.Collections.Generic;
using System.Windows.Input;
using Interfaces.Controls;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.PublishingRequests;

namespace DesktopLibrary.Misc
{
  /// <summary>
  /// The desktop alerts of the main window. The alert control they are shown with belongs to a UI
  /// control library that is not in the repository, so no alert can be shown: the Show members
  /// throw NotSupportedException, and closing an alert that was never shown does nothing.
  /// </summary>
  public class DesktopAlertManager : IDesktopAlertManager
  {
    const string NoAlertControl = "The desktop alert control of the UI control library is not in the repository.";

    public void ShowRefreshListAlert(ICommand command, object commandParam = null)
    {
      throw new NotSupportedException(NoAlertControl);
    }

    public void CloseRefreshListAlert()
    {
    }

    public void ShowPublishSystemAlert(List<IPublishingRequest> publishRequestList)
    {
      throw new NotSupportedException(NoAlertControl);
    }

    public void ClosePublishSystemAlert()
    {
    }

    public void ShowBackupSystemAlert(List<IBackupRequest> backupRequestList)
    {
      throw new NotSupportedException(NoAlertControl);
    }

    public void CloseBackupSystemAlert()
    {
    }
  }
}
