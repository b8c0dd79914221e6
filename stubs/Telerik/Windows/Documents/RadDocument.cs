// Stand-in for Telerik's rich text document model (Telerik UI for WPF), which no registry serves.
namespace Telerik.Windows.Documents.Model
{
    public class RadDocument
    {
    }
}
