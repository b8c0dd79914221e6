/*
 * Shows edit conflicts for an entity field and returns an EditConflictDialogResult.
 */
using Types.Entities.General;
using Types.MessageDialog;

namespace Interfaces.Dialogs
{
    public interface IEditConflictDialog
    {
        /// <summary>
        /// showCancelButton defaults to true. ShowEditConflict instead takes the currentValue and
        /// myValue strings to display.
        /// </summary>
        EditConflictDialogResult ShowSimpleEditConflict(EntityType entityType, string entityIdentifier, int idField, bool showCancelButton = true);
        EditConflictDialogResult ShowEditConflict(EntityType entityType, string entityIdentifier, int idField, string currentValue, string myValue);
    }
}
