/*
 * One edit conflict as read-only data: current and destiny values as strings, entity identifier,
 * type and field ID, dialog Guid, view type and a cancel-button flag.
 */
using Types.Entities.General;
using Types.Views;
using System;

namespace Interfaces.UI.EditConflict
{
    public interface IEditConflictItem
    {
        string DestinyValue { get; }

        string CurrentValue { get; }

        string EntityIdentifier { get; }

        EntityType EntityType { get; }

        int IDField { get; }

        Guid EditConflictDialogID { get; }

        ViewType ViewType { get; }

        bool ShowCancelButton { get; }
    }
}
