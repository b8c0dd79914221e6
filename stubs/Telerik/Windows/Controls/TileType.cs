// Stand-in for Telerik's WPF tile sizes (Telerik UI for WPF), which no registry serves.
namespace Telerik.Windows.Controls
{
    public enum TileType
    {
        Single,
        Double,
        Quadruple
    }
}
