/*
 * Code-behind for the settings menu, which keeps its language and theme checkmarks in step with
 * the configuration and turns menu clicks into messenger messages or external launches. The
 * constructor binds the language list, subscribes to configuration changes and sets the initial
 * check states from the stored "lang" and "theme" values. Later changes, whether made here or
 * elsewhere, come back through AfterConfigChanged, which reuses the same helpers. Help and web
 * links open through the shell, and launch failures are only logged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.Messaging;
using NLog;
using Shared;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.ViewModel;
using Shared.UI;
using Shared.Util;
using Application = System.Windows.Application;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using UserControl = System.Windows.Controls.UserControl;

namespace TELLAREX.UI {
    /// <inheritdoc />
    public partial class GTSettingsMenu : UserControl {
        /// <summary>
        /// The logger is named after the App type, so entries from this menu appear under the
        /// application's logger name.
        /// </summary>
        static readonly NLog.Logger Logger = LogManager.GetLogger(typeof(App).ToString());

        public GTSettingsMenu() : base() {
            InitializeComponent();
            LangMenuItem.ItemsSource = GTAbstractGlobals.SelectableLangs;

            // Registration must come before anyone sends a configuration change, or the checkmarks
            // stop following later edits.
            GTMessenger.Register<GTConfigChangeMessage>(this, AfterConfigChanged);
            SetLangStates(GTGlobals.Config.Get("lang"));
            SetThemeStates(GTGlobals.Config.Get("theme"));
        }

        #region userControl
        void About(object sender, RoutedEventArgs e) {
            var about = new GTAbout(GTAppUtil.GetTellarexHelpFile("about.html"));
            // The about page is shown in a top flyout, and the browser-showing callback is passed
            // along with it.
            GTMessenger.Send(new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top, true, about, about.ShowBrowser));
        }

        /// <summary>
        /// Opens the button's own context menu on a plain click and places it directly below the
        /// button with a 2-unit gap; a sender without a context menu is ignored.
        /// </summary>
        void AddPresetButton_Click(object sender, RoutedEventArgs e) {
            if (!(sender is FrameworkElement fe)) {
                return;
            }
            if (fe.ContextMenu == null) {
                return;
            }
            fe.ContextMenu.IsOpen = true;
            fe.ContextMenu.PlacementTarget = fe;
            fe.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            fe.ContextMenu.HorizontalOffset = 0;
            fe.ContextMenu.VerticalOffset = 2;
        }
        
        /// <summary>
        /// Any key other than "lang" is treated as a theme change. SetThemeStates ignores values it
        /// does not recognise, so other keys change nothing unless their value happens to be one of
        /// the two theme names.
        /// </summary>
        void AfterConfigChanged(object recipient, GTConfigChangeMessage obj) {
            if (obj.Key == "lang") {
                SetLangStates(obj.NewValue);
                return;
            }
            SetThemeStates(obj.NewValue);
        }

        void ChangeLang(object sender, RoutedEventArgs e) {
            if (e.OriginalSource is MenuItem mi) {
                // Expects each language item to carry its language key in Tag.
                GTAbstractMainViewModel.ChangeLang(mi.Tag.ToString());
            }
            // The language-change message is sent even when the event did not come from a menu
            // item.
            GTMessenger.Send(new GTLangChangeMessage());
        }

        void ChangeTheme(object sender, RoutedEventArgs e) {
            if (e.OriginalSource is MenuItem mi) {
                // The clicked item's Name is passed on as the theme identifier.
                GTAbstractMainViewModel.ChangeTheme(mi.Name);
            }
        }

        void OpenHelp(object sender, RoutedEventArgs e) {
            var helpFile = Path.Combine(GTAppUtil.GetTellarexHelpFile("GENIUS TOOLS Starter Installation.pdf"));
            try {
                Process.Start(new ProcessStartInfo {
                    FileName = helpFile,
                    UseShellExecute = true
                });
            } catch (Exception ex) {
                // A failed launch is logged only: the path at Info level and the exception at
                // Debug, with no message shown to the user.
                Logger.Info("Help not found {0}", helpFile);
                Logger.Debug(ex);
            }
        }

        /// <summary>
        /// Opens the knowledge base URL in the default browser through shell execution.
        /// </summary>
        void OpenKnowledgeBase(object sender, RoutedEventArgs e) {
            try {
                Process.Start(new ProcessStartInfo {
                    FileName = "https://gt-knowledgebase.example/",
                    UseShellExecute = true
                });
            } catch (Exception ex) {
                Logger.Info("GENIUS TOOLS Knowledge Base could not be opened.");
                Logger.Debug(ex);
            }
        }

        void OpenRefCard(object sender, RoutedEventArgs e) {
            var helpFile = Path.Combine(GTAppUtil.GetTellarexHelpFile("GARDENOR_Referencecard_EnvironmentAdmin.pdf"));
            try {
                Process.Start(new ProcessStartInfo {
                    FileName = helpFile,
                    UseShellExecute = true
                });
            } catch (Exception ex) {
                Logger.Info("Help not found {0}", helpFile);
                Logger.Debug(ex);
            }
        }

        /// <summary>
        /// Shutdown is handed to whichever receiver handles GTShutdownMessage rather than closing a
        /// window here.
        /// </summary>
        void ReallyClose(object sender, RoutedEventArgs e) {
            GTMessenger.Send(new GTShutdownMessage());
        }

        #region helper
        /// <summary>
        /// Checks only the entry whose key matches, ignoring case, so "EN" checks the "en" entry. A
        /// value that matches no key leaves every entry unchecked.
        /// </summary>
        void SetLangStates(string value) {
            foreach (var entry in GTAbstractGlobals.SelectableLangs) {
                entry.IsChecked = string.Equals(entry.Key, value, StringComparison.OrdinalIgnoreCase);
            }
        }

        void SetThemeStates(string value) {
            // Values other than the two known theme names leave both checkmarks as they were.
            switch (value) {
                case "DarkTheme":
                    LightThemeEntry.IsChecked = false;
                    DarkThemeEntry.IsChecked = true;
                    break;
                case "LightTheme":
                    DarkThemeEntry.IsChecked = false;
                    LightThemeEntry.IsChecked = true;
                    break;
            }
        }
        #endregion
        #endregion
    }
}
