using System.Windows.Controls;

namespace Controls.RecordableUserControl
{
    /// <summary>
    /// Base of the card frames; the frames call nothing of it beyond the user control.
    /// </summary>
    public class RecordableUserControl : UserControl
    {
    }
}
