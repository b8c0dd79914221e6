/*
 * Text box model carrying its text, name, read-only flag, an ID and a maximum length.
 */
namespace Interfaces.Entities.Misc.UserControls
{
    public interface ITextBoxUserControl : IUserControl
    {
        string Text { get; set; }
        string Name { get; set; }
        bool IsReadOnly { get; set; }
        int ID { get; set; }
        int MaxLength { get; set; }
    }
}
