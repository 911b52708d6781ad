/*
 * A ToolTip with a header text property and its own default style key; loading the type also makes
 * every tooltip in the application stay open as long as possible.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARDENOR.Shared.UI;

public class GTToolTip : ToolTip
{
    /// <summary>
    /// A plain string dependency property with no default or change handler, so the header is null
    /// until set.
    /// </summary>
    public static readonly DependencyProperty ToolTipHeaderProperty = DependencyProperty.Register(
        nameof(ToolTipHeader), typeof(string), typeof(GTToolTip));

    public string ToolTipHeader
    {
        get { return (string)this.GetValue(ToolTipHeaderProperty); }
        set { this.SetValue(ToolTipHeaderProperty, value); }
    }

    static GTToolTip()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(GTToolTip),
            new FrameworkPropertyMetadata(typeof(GTToolTip)));

        // This overrides ShowDuration for DependencyObject, the base of every element, so all
        // tooltips stay open for int.MaxValue milliseconds, not just this class's. The static
        // constructor runs at most once, and metadata for a type can only be overridden once.
        ToolTipService.ShowDurationProperty.OverrideMetadata(typeof(DependencyObject),
            new FrameworkPropertyMetadata(int.MaxValue));
    }

}
