/*
 * Start-page code-behind that shows the Galrora3 element only when the current Windows user domain
 * matches a fixed name, ignoring case. It then queues a close of the upgrade progress dialog on
 * the UI thread, so the dialog closes after the page has been built.
 */
using System;
using System.Windows;
using Shared;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Navigation;
using Shared.Threading;
using DialogSettings = MahApps.Metro.Controls.Dialogs.MessageDialogStyle;
using Shared.i18n;
using Shared.Const;
using GARDENOR.Shared.Messages;

namespace TELLAREX.Configurator.UI
{
    public partial class GTStartPage
    {
        public GTStartPage()
        {
            InitializeComponent();
            if (Environment.UserDomainName.Equals("example-domain", StringComparison.OrdinalIgnoreCase))
            {
                Galrora3.Visibility = Visibility.Visible;
            }
            // Send close message to close progress message after window renderer process finished.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade)));
        }
    }
}
