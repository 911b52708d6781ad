// Stand-in for MahApps.Metro.Controls.DropDownButton and Tile: plain WPF buttons (Content, Click,
// ToolTip come from Button).
using System.Windows.Controls;

namespace MahApps.Metro.Controls
{
    public class DropDownButton : Button
    {
    }

    public class Tile : Button
    {
    }
}
