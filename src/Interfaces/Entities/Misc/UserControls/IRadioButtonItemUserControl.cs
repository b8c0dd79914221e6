/*
 * One radio button option with display text, value, checked state, group name and enabled flag.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    public interface IRadioButtonItemUserControl : IUserControl
    {
        string Text { get; set; }
        string Value { get; set; }
        bool IsChecked { get; set; }
        string GroupName { get; set; }
        bool IsEnabled { get; set; }
    }
}
