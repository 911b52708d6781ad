/*
 * Main window view model for this application, built on GTAbstractMainViewModel and handed an
 * IDialogCoordinator by the container. The constructor sets the window title from the application
 * assembly's version and wires the help command to open a PDF through the operating system shell.
 * The About command sends a top flyout message through GTMessenger rather than opening a window
 * itself. AddSettingMenu lets other code swap the settings entry of the options menu in place.
 */
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using NLog;
using Shared;
using Shared.Extensions;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.UI;
using Shared.Util;
using Shared.ViewModel;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELLAREX.ViewModel;

public class GTMainViewModel : GTAbstractMainViewModel
{
    public GTMainViewModel(IDialogCoordinator dialogCoordinator)
        : base(dialogCoordinator, Visibility.Visible)
    {
        WindowTitle =
            $"GENIUS TOOLS Environment Administrator {typeof(App).Assembly.GetName().Version}";

        // UseShellExecute lets the operating system open the PDF with its registered viewer. A
        // missing file or a missing viewer throws from Start; the catch logs the path at Info and
        // the exception at Debug, so the command never throws into the UI.
        OpenHelpCommand = new GTDelegateCommand(() =>
        {
            string filePath = Path.Combine(GTAppUtil.GetHelpFile("GENIUS TOOLS Starter Installation.pdf"));
            try
            {
                var proc = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = filePath,
                        UseShellExecute = true
                    }
                };

                proc.Start();
            }
            catch (Exception exception)
            {
                GTAbstractMainViewModel.Logger.Info("Help not found {0}", filePath);
                GTAbstractMainViewModel.Logger.Debug(exception);
            }
        });
    }

    protected override void LangChanged(object recipient, GTLangChangedMessage obj)
    {
    }

    protected override void OpenAboutCmd()
    {
        GTAbout gtAbout = new GTAbout(GTAppUtil.GetTellarexHelpFile("about.html"));
        // Whatever handles GTShowFlyout displays the about control at the top; the view model
        // passes it the control and its ShowBrowser member.
        GTMessenger.Send<GTShowFlyout>(
            new GTShowFlyout(GTShowFlyout.GTFlyoutPosition.Top, true, gtAbout,
                gtAbout.ShowBrowser));
    }

    protected override void OpenAdminMessagesCmd()
    {
    }

    protected override void OpenLogFileCmd()
    {
    }

    protected override void OpenSyncLogFileCmd()
    {
    }

    protected override void OpenTheOther()
    {
    }

    protected override void PauseResumeSyncCmd()
    {
    }

    protected override void RefreshCmd()
    {
    }

    protected override void SaveCmd()
    {
    }

    protected override void StartSyncCmd()
    {
    }

    public void AddSettingMenu(GTMenuIconItem item)
    {
        try
        {
            // First throws when no item carries the "SettingsMenu" tag, so the catch appends the
            // item instead. Example: [Home, Settings] becomes [Home, item] with item at index 1,
            // while a menu with no tagged entry grows by one. A second call finds the tag only if
            // the new item carries it; otherwise it appends again.
            HamburgerMenuItem hamburgerMenuItem =
                OptionsMenu.First<HamburgerMenuItem>((x => object.Equals(x.Tag, (object) "SettingsMenu")));
            int index = OptionsMenu.IndexOf(hamburgerMenuItem);
            OptionsMenu[index] = item;
        }
        catch
        {
            OptionsMenu.Add(item);
        }
    }
}
