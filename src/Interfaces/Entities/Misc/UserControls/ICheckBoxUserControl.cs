/*
 * Check box model with a label, checked, enabled and read-only flags, an ID and the parameters for
 * an entity-field update command.
 */
using Interfaces.Commands;

namespace Interfaces.Entities.Misc.UserControls
{
    public interface ICheckBoxUserControl : IUserControl
    {
        string Text { get; set; }
        bool IsChecked { get; set; }
        bool IsEnabled { get; set; }
        bool IsReadOnly { get; set; }
        int ID { get; set; }
        ICmdParamsUpdateEntityField CmdParamsUpdateEntityField { get; set; }
    }
}
