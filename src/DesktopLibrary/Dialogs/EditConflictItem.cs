using System;
using Interfaces.UI.EditConflict;
using Types.Entities.General;
using Types.Views;

namespace DesktopLibrary.Dialogs
{
  /// <summary>
  /// One edit conflict as the edit conflict dialog shows it. The class factory hands the values in
  /// by the constructor's parameter names.
  /// </summary>
  public class EditConflictItem : IEditConflictItem
  {
    public EditConflictItem(Guid editConflictDialogID, ViewType viewType, EntityType entityType, string entityIdentifier, int idField, string currentValue, string destinyValue, bool showCancelButton)
    {
      EditConflictDialogID = editConflictDialogID;
      ViewType = viewType;
      EntityType = entityType;
      EntityIdentifier = entityIdentifier;
      IDField = idField;
      CurrentValue = currentValue;
      DestinyValue = destinyValue;
      ShowCancelButton = showCancelButton;
    }

    public string DestinyValue { get; }

    public string CurrentValue { get; }

    public string EntityIdentifier { get; }

    public EntityType EntityType { get; }

    public int IDField { get; }

    public Guid EditConflictDialogID { get; }

    public ViewType ViewType { get; }

    public bool ShowCancelButton { get; }
  }
}
