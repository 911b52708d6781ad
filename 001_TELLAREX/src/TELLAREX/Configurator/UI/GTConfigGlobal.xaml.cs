/*
 * WPF page that loads its XAML, shows three extra controls for one Windows user domain, then sends
 * a message to close the upgrade progress dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Shared.Messages.Impl;
using Shared.Threading;
using GARDENOR.Shared.Messages;
using Shared.Const;

namespace TELLAREX.Configurator.UI
{
    public partial class GTConfigGlobal : Page
    {
        public GTConfigGlobal()
        {
            InitializeComponent();
            // Case-insensitive; other domains keep the visibility set in XAML.
            if(Environment.UserDomainName.Equals("example-dom", StringComparison.OrdinalIgnoreCase))
            {
                Galrora1.Visibility = Visibility.Visible;
                Galrora2.Visibility = Visibility.Visible;
                Galrora3.Visibility = Visibility.Visible;
            }
            // Runs after InitializeComponent, so the close request is issued only once the page is
            // built.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade, null)));
        }
    }
}
