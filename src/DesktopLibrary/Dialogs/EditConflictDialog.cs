/*
 * Shows an edit-conflict view through the message manager and hands back the choice the user made
 * there. The constructor subscribes to result messages, and Dispose must be called to remove that
 * subscription. Each Show method processes a show message and then returns whatever result the
 * handler has stored. A per-instance Guid links each result message to the instance that asked for
 * it.
 */
using System;
using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Managers;
using MessagesManager.Messages.Dialogs;
using Types.Entities.General;
using Types.MessageDialog;
using Types.Views;

namespace DesktopLibrary.Dialogs
{
  public class EditConflictDialog : IEditConflictDialog, IDisposable
  {
    IClassFactory _ClassFactory;
    IMessageManager _MessageManager;
    EditConflictDialogResult _Result;
    Guid _ID;

    public EditConflictDialog(IClassFactory classFactory)
    {
      _ClassFactory = classFactory;
      SubscribeToMessages();
    }

    public void Dispose()
    {
      UnsubscribeMessages();
    }

    IClassFactory ClassFactory
    {
      get
      {
        return _ClassFactory;
      }
    }

    IMessageManager MessageManager
    {
      get
      {
        // Resolved on first use, and the constructor's subscription is that first use, so the
        // factory must already supply a message manager at construction.
        if (_MessageManager == null) { _MessageManager = ClassFactory.Managers.MessageManager(); }
        return _MessageManager;
      }
    }

    Guid ID
    {
      get
      {
        // Generated once and then kept, so every show message and result filter of this instance
        // carries the same ID.
        if (_ID == default(Guid)) { _ID = Guid.NewGuid(); }
        return _ID;
      }
    }

    public EditConflictDialogResult ShowSimpleEditConflict(EntityType entityType, string entityIdentifier, int idField, bool showCancelButton = true)
    {
      // Passes null for both values, unlike ShowEditConflict, which supplies them and always shows
      // the cancel button.
      ShowEditConflictDialogViewMessage msg = new ShowEditConflictDialogViewMessage(ClassFactory.UI.GenerateEditConflictItem(ID, ViewType.EntityPropertyOnConflict, entityType, entityIdentifier, idField, null, null, showCancelButton));
      MessageManager.Process(msg);
      // _Result is written only by OnEditConflictDialogResult, so this returns the new choice only
      // if the result message arrives before Process returns; otherwise it still holds the
      // previous or default value.
      return _Result;
    }

    public EditConflictDialogResult ShowEditConflict(EntityType entityType, string entityIdentifier, int idField, string currentValue, string myValue)
    {
      ShowEditConflictDialogViewMessage msg = new ShowEditConflictDialogViewMessage(ClassFactory.UI.GenerateEditConflictItem(ID, ViewType.EditConflictView, entityType, entityIdentifier, idField, myValue, currentValue, true));
      MessageManager.Process(msg);
      return _Result;
    }
    #region Message Methods

    void SubscribeToMessages()
    {
      MessageManager.Subscribe<EditConflictDialogResultMessage>(OnEditConflictDialogResult);
    }

    void UnsubscribeMessages()
    {
      MessageManager.Unsubscribe<EditConflictDialogResultMessage>(OnEditConflictDialogResult);
    }

    void OnEditConflictDialogResult(EditConflictDialogResultMessage msg)
    {
      // Results meant for other dialog instances reach this handler through the same subscription
      // and are ignored.
      if (msg.EditConflictDialogID != ID) { return; }
      _Result = msg.Result;
      MessageManager.Send(new CloseViewMessage(msg.ViewType));
    }
    #endregion  
  }
}
