using System.Windows.Media;
using MahApps.Metro.Controls;

namespace Shared.ViewModel;

/// <summary>
/// Class GTBadgedStandardMenuItem.
/// Implements the <see cref="GTStandardMenuItem" />
/// </summary>
/// <seealso cref="GTStandardMenuItem" />
public class GTBadgedStandardMenuItem : GTStandardMenuItem
{
    /// <summary>
    /// Gets or sets the color of the badge.
    /// </summary>
    /// <value>The color of the badge.</value>
    public SolidColorBrush BadgeColor { get; set; }

    /// <summary>
    /// Gets or sets the badge value.
    /// </summary>
    /// <value>The badge value.</value>
    public string BadgeValue { get; set; }
}
