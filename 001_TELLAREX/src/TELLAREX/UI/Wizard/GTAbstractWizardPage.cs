/*
 * Base class for wizard pages that keeps the current step index, per-step statuses and step
 * indicator images, and recolours the indicators as the user moves between steps. It also owns an
 * embedded help browser. The browser loads language-specific help files, and messages about
 * progress dialogs, flyouts and user prompts show or hide it. Derived pages must call InitParent
 * with their browser before the other browser methods are used. They must also fill Steps and
 * StepsStati with equal lengths before calling the step update methods.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GARDENOR.Shared.Messages;
using MahApps.Metro.Controls;
using Shared.Messages;
using Shared.Const;
using Shared.i18n;
using Shared.Messages.Impl;
using Shared.Navigation;
using Shared.Threading;
using System;
using System.Linq;
using System.Windows.Media;
using Path = System.IO.Path;

namespace TELLAREX.UI.Wizard
{
    public abstract class GTAbstractWizardPage : Page
    {
        protected static void BackToHome()
        {
            // The loop ends only once scheduling the close-and-navigate work on the UI thread
            // succeeds. Each failure waits 100 ms and tries again, with no retry limit.
            while (true)
            {
                try
                {
                    GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                            {
                                                                GTMessenger.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Upgrade));
                                                                GTNavigation.Navigate(new Uri("UI/GTStartPage.xaml", UriKind.RelativeOrAbsolute));
                                                            });
                    return;
                }
                catch
                {
                    // If scheduling on the UI fails, it tries again after 100 ms.
                    Thread.Sleep(100);
                }
            }
        }

        protected void Cancel(object sender, RoutedEventArgs e)
        {
            BackToHome();
        }

        protected void HideBrowser(object recipient, GTOpenProgressDialogMessage obj)
        {
            // Messages that arrive before InitParent has supplied a browser are ignored.
            if (!_isInit)
            {
                return;
            }

            GTDispatcherHelper.CheckBeginInvokeOnUI(() => { _browser.Visibility = Visibility.Hidden; });
        }

        protected void InitParent(WebBrowser browser)
        {
            _isInit = true;
            _browser = browser;
        }

        protected void Navigate(string destination)
        {
            try
            {
                // Given language "de" and "addUser_page2.html", this looks for
                // help/de/addUser_page2.html under the application directory. If that file is
                // missing it falls back to help/en/addUser_page2.html, and if that is missing too
                // nothing is loaded.
                var helpLang = Path.Combine(AppContext.BaseDirectory, "help", GTLangUtil.CurrentLang ?? "en", destination);
                var helpEn = System.IO.File.Exists(helpLang)
                    ? helpLang
                    : Path.Combine(AppContext.BaseDirectory, "help", "en", destination);
                if (System.IO.File.Exists(helpEn))
                {
                    // If InitParent was never called, this throws, and the catch below swallows
                    // the exception, so navigation silently does nothing.
                    _browser.Navigate(new Uri(helpEn));
                }
            }
            catch
            {
                // ignore and continue;
            }
        }

        protected void SetWebBrowser(object recipient, GTAskUserMessage obj)
        {
            // Unlike the other handlers this one has no _isInit check. It gives the browser to the
            // prompt message and hides it so the dialog is not covered.
            obj.WebBrowser.Add(_browser);
            _browser.Visibility = Visibility.Hidden;
        }

        protected void ShowBrowser(object recipient, GTCloseProgressDialogMessage obj)
        {
            if (!_isInit)
            {
                return;
            }

            GTDispatcherHelper.CheckBeginInvokeOnUI(() => { _browser.Visibility = Visibility.Visible; });
        }

        protected void ShowHideBrowser(object recipient, GTShowFlyout obj)
        {
            if (!_isInit)
            {
                return;
            }

            // Show set to true means a flyout is opening, so the browser is hidden, and it is
            // shown again when Show is false.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => _browser.Visibility = obj.Show ? Visibility.Hidden : Visibility.Visible);
        }

        protected void UnloadWizard(object sender, RoutedEventArgs e)
        {
            // This drops every message registration held by the unloading page. Without it, the
            // page would keep receiving messages after it leaves.
            GTMessenger.UnregisterAll(sender);
        }

        protected void UpdateStepsBackwards(Button backButton, Button nextButton, FlipView flipview)
        {
            // Moving back from step 1 reaches the first step, so Back is disabled. Next is always
            // re-enabled, because a step after the new one exists.
            if (Step - 1 == 0)
            {
                backButton.IsEnabled = false;
                nextButton.IsEnabled = true;
            }
            else
            {
                backButton.IsEnabled = true;
                nextButton.IsEnabled = true;
            }

            // Before leaving, the current step's indicator is coloured by its status: an error
            // colour when Invalid, otherwise the normal step colour.
            Steps[Step].OverrideColor =
                StepsStati[Step] == GTStepStatus.Invalid
                    ? FindResource(@"GT.Color.ErrorColor") as Color?
                    : FindResource(@"GT.Color.Step") as Color?;

            flipview.GoBack();

            // There is no bounds check. The caller relies on Back being disabled at step 0,
            // because otherwise Step would go to -1 and the index below would fail.
            Step--;

            Steps[Step].OverrideColor = FindResource(@"GT.Color.ActiveStep") as Color?;
        }

        protected void UpdateStepsForward(Button backButton, Button nextButton, Button finishedButton, FlipView flipview)
        {
            Steps[Step].OverrideColor =
                StepsStati[Step] == GTStepStatus.Invalid
                    ? FindResource(@"GT.Color.ErrorColor") as Color?
                    : FindResource(@"GT.Color.Step") as Color?;
            flipview.GoForward();

            Step++;

            Steps[Step].OverrideColor = FindResource(@"GT.Color.ActiveStep") as Color?;

            // With three steps, moving from 0 to 1 leaves both buttons enabled. Moving from 1 to 2
            // disables Next and enables Finish only if no status is Invalid.
            if (Step < Steps.Length - 1)
            {
                backButton.IsEnabled = true;
                nextButton.IsEnabled = true;
            }
            else
            {
                backButton.IsEnabled = true;
                nextButton.IsEnabled = false;
                finishedButton.IsEnabled = !StepsStati.Contains(GTStepStatus.Invalid);
            }
        }

        private WebBrowser _browser;
        private bool _isInit;

        /// <summary>
        /// Step is a zero-based index shared by Steps and StepsStati.
        /// </summary>
        protected int Step;
        protected SVGImage.SVG.SVGImage[] Steps;
        protected GTStepStatus[] StepsStati;
    }
}
