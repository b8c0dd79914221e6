using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Interfaces.Controls;
using Interfaces.Entities.BackupRequests;
using Interfaces.Entities.PublishingRequests;

namespace DesktopLibrary.Misc
{
  /// <summary>
  /// The desktop alerts of the main window, one of each kind at a time, each a small window in the
  /// bottom right corner of the work area, over the other windows, that does not take the focus.
  /// The refresh alert is a button running the command it was shown with; the publishing and
  /// backup alerts list their requests. Closing an alert that is not shown does nothing.
  /// </summary>
  public class DesktopAlertManager : IDesktopAlertManager
  {
    private Window _RefreshListAlert;
    private Window _PublishSystemAlert;
    private Window _BackupSystemAlert;

    public void ShowRefreshListAlert(ICommand command, object commandParam = null)
    {
      CloseRefreshListAlert();
      _RefreshListAlert = Show(new Button { Content = commandParam, Command = command, CommandParameter = commandParam });
    }

    public void CloseRefreshListAlert()
    {
      Close(ref _RefreshListAlert);
    }

    public void ShowPublishSystemAlert(List<IPublishingRequest> publishRequestList)
    {
      ClosePublishSystemAlert();
      _PublishSystemAlert = Show(new ListBox { ItemsSource = publishRequestList });
    }

    public void ClosePublishSystemAlert()
    {
      Close(ref _PublishSystemAlert);
    }

    public void ShowBackupSystemAlert(List<IBackupRequest> backupRequestList)
    {
      CloseBackupSystemAlert();
      _BackupSystemAlert = Show(new ListBox { ItemsSource = backupRequestList });
    }

    public void CloseBackupSystemAlert()
    {
      Close(ref _BackupSystemAlert);
    }

    private static Window Show(object content)
    {
      const double width = 300, height = 120;
      var alert = new Window
      {
        Content = content,
        Width = width,
        Height = height,
        Left = SystemParameters.WorkArea.Right - width,
        Top = SystemParameters.WorkArea.Bottom - height,
        WindowStyle = WindowStyle.ToolWindow,
        Topmost = true,
        ShowActivated = false,
        ShowInTaskbar = false
      };
      alert.Show();
      return alert;
    }

    private static void Close(ref Window alert)
    {
      alert?.Close();
      alert = null;
    }
  }
}
