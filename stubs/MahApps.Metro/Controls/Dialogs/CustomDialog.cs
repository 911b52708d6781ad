// Stand-in for MahApps.Metro.Controls.Dialogs.CustomDialog: the base of a dialog whose content is
// written in XAML, with a title.
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
    public class CustomDialog : ContentControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(CustomDialog));

        /// <summary>
        /// The settings tell how the dialog is shown; nothing in the programs shows a custom
        /// dialog, so they are not kept.
        /// </summary>
        public CustomDialog(MetroDialogSettings settings)
        {
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }
    }
}
