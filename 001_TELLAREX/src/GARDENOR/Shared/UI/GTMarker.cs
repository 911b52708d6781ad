/*
 * A Canvas that acts as a thin marker and switches its Background and fixed width between a
 * selected and an unselected pair of values whenever IsSelected changes. Five dependency
 * properties hold these values, and each is registered as inheriting, so a value set on an
 * ancestor element flows down to markers inside it. OnPropertyChanged is the only place that
 * applies them: it reacts to IsSelected alone and copies the matching brush and width into
 * Background, MinWidth and MaxWidth. Changing a brush or width while IsSelected stays the same
 * therefore shows no effect until IsSelected next changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GARDENOR.Shared.UI;

public class GTMarker : Canvas
{
    /// <summary>
    /// Defaults to a black brush; Inherits lets a value set on a parent element reach nested
    /// markers.
    /// </summary>
    public static readonly DependencyProperty UnselectedBackgroundProperty = DependencyProperty.Register(
        nameof(UnselectedBackground),
        typeof(Brush),
        typeof(GTMarker),
        new FrameworkPropertyMetadata(Brushes.Black,
            FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits |
            FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    public static readonly DependencyProperty SelectedBackgroundProperty = DependencyProperty.Register(
        nameof(SelectedBackground),
        typeof(Brush),
        typeof(GTMarker),
        new FrameworkPropertyMetadata(Brushes.Black,
            FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits |
            FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(GTMarker),
        new FrameworkPropertyMetadata(false,
            FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits |
            FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    /// <summary>
    /// Defaults to 6.0 when selected, against 1.5 unselected, so a selected marker is four times as
    /// wide.
    /// </summary>
    public static readonly DependencyProperty SelectedWidthProperty = DependencyProperty.Register(
        nameof(SelectedWidth),
        typeof(double),
        typeof(GTMarker),
        new FrameworkPropertyMetadata(6.0,
            FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits |
            FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    public static readonly DependencyProperty UnselectedWidthProperty = DependencyProperty.Register(
        nameof(UnselectedWidth),
        typeof(double),
        typeof(GTMarker),
        new FrameworkPropertyMetadata(1.50,
            FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits |
            FrameworkPropertyMetadataOptions.SubPropertiesDoNotAffectRender));

    [Bindable(true)]
    [Category("Appearance")]
    public bool IsSelected
    {
        get => (bool) GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    [Bindable(true)]
    [Category("Appearance")]
    public Brush SelectedBackground
    {
        // The default is black, so the theme resource is only used when the property has been set
        // to null; FindResource throws if the resource is missing. Bindings and styles read
        // GetValue directly and skip this fallback, but OnPropertyChanged goes through this
        // getter.
        get => (Brush) GetValue(SelectedBackgroundProperty) ?? (Brush) FindResource("MahApps.Brushes.ThemeForeground");
        set => SetValue(SelectedBackgroundProperty, value);
    }

    [Bindable(true)]
    [Category("Appearance")]
    public double SelectedWidth
    {
        get => (double) GetValue(SelectedWidthProperty);
        set => SetValue(SelectedWidthProperty, value);
    }

    [Bindable(true)]
    [Category("Appearance")]
    public Brush UnselectedBackground
    {
        // Same fallback as SelectedBackground: only an explicit null reaches the theme brush
        // lookup.
        get => (Brush) GetValue(UnselectedBackgroundProperty) ?? (Brush) FindResource("MahApps.Brushes.ThemeForeground");
        set => SetValue(UnselectedBackgroundProperty, value);
    }

    [Bindable(true)]
    [Category("Appearance")]
    public double UnselectedWidth
    {
        get => (double) GetValue(UnselectedWidthProperty);
        set => SetValue(UnselectedWidthProperty, value);
    }

    /// <summary>
    /// Runs once for the type and makes WPF look up a default style keyed on GTMarker instead of
    /// the one for Canvas.
    /// </summary>
    static GTMarker()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(GTMarker),
            new FrameworkPropertyMetadata(typeof(GTMarker)));
    }

    /// <summary>
    /// Calls the base first so normal dependency property handling keeps working, then ignores
    /// every property other than IsSelected.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (e.Property != IsSelectedProperty)
            return;
        // A marker whose IsSelected never leaves its default false gets none of these values from
        // this code.
        if (IsSelected)
        {
            Background = SelectedBackground;
            // Setting MinWidth and MaxWidth to the same value pins the width whatever Width or the
            // layout asks for, for example 6.0 when selected with the defaults.
            MinWidth = SelectedWidth;
            MaxWidth = SelectedWidth;
        }
        else
        {
            // With default values this gives a black background and a fixed width of 1.5.
            Background = UnselectedBackground;
            MinWidth = UnselectedWidth;
            MaxWidth = UnselectedWidth;
        }
    }
}
