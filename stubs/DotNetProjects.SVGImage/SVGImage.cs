// Stand-in for SVGImage.SVG.SVGImage from DotNetProjects.SVGImage: an SVG renderer is not rebuilt
// here, so the control keeps its Source and OverrideColor and draws nothing.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SVGImage.SVG
{
    public class SVGImage : Control
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register(nameof(Source), typeof(string), typeof(SVGImage));

        public static readonly DependencyProperty OverrideColorProperty =
            DependencyProperty.Register(nameof(OverrideColor), typeof(Color?), typeof(SVGImage));

        public string Source
        {
            get => (string)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Color? OverrideColor
        {
            get => (Color?)GetValue(OverrideColorProperty);
            set => SetValue(OverrideColorProperty, value);
        }
    }
}
