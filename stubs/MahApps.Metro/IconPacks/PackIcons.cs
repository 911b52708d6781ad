// Stand-in for the MahApps.Metro.IconPacks icons (PackIconMaterial, PackIconFontAwesome and their
// base): controls that keep their Kind and draw nothing.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.IconPacks
{
    public abstract class PackIconBase : Control
    {
    }

    /// <summary>
    /// Only four kinds exist here, so their numbers differ from those in MahApps.Metro.IconPacks,
    /// whose enum holds many more.
    /// </summary>
    public enum PackIconMaterialKind
    {
        Numeric1Circle,
        Numeric2Circle,
        Numeric3Circle,
        Numeric4Circle
    }

    public class PackIconMaterial : PackIconBase
    {
        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register(nameof(Kind), typeof(PackIconMaterialKind), typeof(PackIconMaterial));

        public PackIconMaterialKind Kind
        {
            get => (PackIconMaterialKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }
    }

    public enum PackIconFontAwesomeKind
    {
        FolderOpenRegular
    }

    public class PackIconFontAwesome : PackIconBase
    {
        public static readonly DependencyProperty KindProperty =
            DependencyProperty.Register(nameof(Kind), typeof(PackIconFontAwesomeKind), typeof(PackIconFontAwesome));

        public PackIconFontAwesomeKind Kind
        {
            get => (PackIconFontAwesomeKind)GetValue(KindProperty);
            set => SetValue(KindProperty, value);
        }
    }
}
