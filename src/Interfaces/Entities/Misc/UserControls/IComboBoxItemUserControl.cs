/*
 * One combo box entry that pairs its displayed Text with a separate Value.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    public interface IComboBoxItemUserControl : IUserControl
    {
        string Text { get; set; }
        string Value { get; set; }
    }
}
