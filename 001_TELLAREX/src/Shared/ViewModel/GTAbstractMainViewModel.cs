/*
 * Base view model for a main window. It turns messenger messages into MahApps dialogs and wires
 * menu commands and function keys to abstract handlers that derived classes implement. The
 * constructor registers handlers for ask-user, login, language-change and three progress messages,
 * loads the available languages from the localization folder and creates the commands. All
 * progress ids share one dialog controller: OpenProgress registers an id and shows the dialog if
 * none exists, ShowProgress either updates the dialog or queues the update under its id, and
 * CloseProgress drops the id and then either gives the dialog to the highest waiting id or closes
 * it. The two static semaphores serialize opening, and dialog creation versus closing, while
 * _msgWaiting, _waitingDialog, _currentOpenDialog and _pdc carry the state between those steps.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Windows;
using CommunityToolkit.Mvvm.Messaging.Messages;
using CommunityToolkit.Mvvm.Messaging;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Shared.Const;
using Shared.i18n;
using Shared.Messages;
using Shared.Messages.Impl;
using Shared.Threading;
using Shared.Util;
using GARDENOR.Shared.Messages;
using System.IO;
using Shared.AppStatus;

namespace Shared.ViewModel;

public abstract class GTAbstractMainViewModel : GTMenuViewModelBase
{
    #region Protected Fields

    protected const string DefaultSupportPageDe = "https://www.vendor.example/de/kontakt/support.html";

    protected const string DefaultSupportPageEn = "https://www.vendor.example/en/contact/support.html";

    protected static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(GTAbstractMainViewModel).ToString());

    /// <summary>
    /// Serializes the body of OpenProgress, so two opens for the same id cannot both register it;
    /// it is static, so every instance shares it.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new(1);

    /// <summary>
    /// Held while ShowProgressCoordinatorAsync creates the dialog and while DoCloseProgress
    /// schedules its close, so creation and the start of closing do not interleave; static like
    /// Semaphore.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore2 = new(1);

    /// <summary>
    /// One queue per open progress id. A key being present marks the id as open, and its queue
    /// holds updates that arrived before the dialog existed or while a higher id owned it. Updates
    /// for an id with no key are dropped.
    /// </summary>
    private readonly ConcurrentDictionary<GTShowMessageConst, ConcurrentQueue<GTShowProgressDialogMessage>> _msgWaiting = new();

    private readonly IDialogCoordinator _dialogCoordinator;

    /// <summary>
    /// Open messages whose title is not yet shown; CloseProgress picks the highest id here as the
    /// next owner of the dialog.
    /// </summary>
    private readonly List<GTOpenProgressDialogMessage> _waitingDialog;

    #endregion Private Fields

    #region Fields

    /// <summary>
    /// Id that owns the dialog and gets live updates, or None when no dialog is active. Ids compare
    /// by enum value, so a higher id outranks a lower one.
    /// </summary>
    private GTShowMessageConst _currentOpenDialog;

    /// <summary>
    /// The single progress dialog controller. It is null while no dialog is shown, set by
    /// ShowProgressCoordinatorAsync and cleared by the close task in DoCloseProgress.
    /// </summary>
    private ProgressDialogController _pdc;

    #endregion Fields

    #region Public Properties

    /// <summary>
    /// Gets the language dictionary. key is the filename, value the language.
    /// </summary>
    public Dictionary<string, string> Lang { get; }

    public Visibility MenuItemVisibility { get; set; }

    public GTDelegateCommand OpenAbout { get; set; }

    public GTDelegateCommand OpenAdminMessages { get; set; }

    public GTDelegateCommand OpenAdminStarter { get; set; }

    /// <summary>
    /// Opens the help command.
    /// </summary>
    public GTDelegateCommand OpenHelpCommand { get; set; }

    public GTDelegateCommand OpenOpenLogFile { get; set; }

    public GTDelegateCommand OpenSyncLogFile { get; set; }

    public GTDelegateCommand PauseResumeSync { get; set; }

    public GTDelegateCommand QuitCommand { get; set; }

    public GTDelegateCommand RefreshProjects { get; set; }

    public GTDelegateCommand SaveCommand { get; set; }

    public GTDelegateCommand StartSync { get; set; }

    public string WindowTitle { get; protected set; }

    #endregion Public Properties

    #region Protected Constructors

    /// <summary>
    /// Create a new instance of this class.
    /// </summary>
    /// <param name="dialogCoordinator">The dialog coordinator.</param>
    /// <param name="menuItemVisibility">Visibility of the menu items.</param>
    protected GTAbstractMainViewModel( IDialogCoordinator dialogCoordinator, Visibility menuItemVisibility)
    {
        _dialogCoordinator = dialogCoordinator;
        _waitingDialog = [];

        GTMessenger.Register<GTAskUserMessage>(this, AskUser);
        GTMessenger.Register<GTShowProgressDialogMessage>(this, ShowProgress);
        GTMessenger.Register<GTOpenProgressDialogMessage>(this, OpenProgress);
        GTMessenger.Register<GTCloseProgressDialogMessage>(this, CloseProgress);
        GTMessenger.Register<GTLangChangedMessage>(this, LangChanged);
        GTMessenger.Register<GTShowLoginMessage>(this, ShowLogin);

        // Lang has to exist before FillLang adds entries to it.
        Lang = [];
        FillLang();

        OpenAdminStarter = new GTDelegateCommand(OpenTheOther);
        SaveCommand = new GTDelegateCommand(SaveCmd);
        RefreshProjects = new GTDelegateCommand(RefreshCmd);
        StartSync = new GTDelegateCommand(StartSyncCmd);
        PauseResumeSync = new GTDelegateCommand(PauseResumeSyncCmd);
        OpenAbout = new GTDelegateCommand(OpenAboutCmd);
        OpenOpenLogFile = new GTDelegateCommand(OpenLogFileCmd);
        OpenAdminMessages = new GTDelegateCommand(OpenAdminMessagesCmd);
        OpenSyncLogFile = new GTDelegateCommand(OpenSyncLogFileCmd);
        QuitCommand = new GTDelegateCommand(QuitCommandCmd);

        MenuItemVisibility = menuItemVisibility;
    }

    #endregion Protected Constructors

    #region Protected Methods

    protected static void OpenHome()
    {
        // UseShellExecute lets the shell open the folder with its default handler instead of
        // starting it as a program.
        Process.Start(new ProcessStartInfo { FileName = GTAppUtil.GetUserHome(), UseShellExecute = true });
    }

    /// <summary>
    /// The log file of that name in the user's home, the program's own when none is named.
    /// </summary>
    protected static void OpenLogFile(string name = null)
    {
        try
        {
            ProcessStartInfo pwi = new();
            // With name null the program's own log, GTAbstractGlobals.LogfileName, is opened;
            // OpenLogFile("x.log") opens x.log in the same home folder.
            pwi.FileName = GTFileUtil.PathCombine(GTAppUtil.GetUserHome(), name ?? GTAbstractGlobals.LogfileName);
            pwi.UseShellExecute = true;
            Process.Start(pwi);
        }
        catch
        {
            // Any failure to start the file is reported through GTAskUserMessage, which this class
            // itself handles in AskUser as a one-button dialog.
            GTMessenger.Send(new GTAskUserMessage("Log not found", "Logfile not found",
                MessageDialogStyle.Affirmative, null, GTAskUserMessage.OkCancelDialogSettings));
        }
    }

    /// <summary>
    /// Reached through the messenger after ChangeLang broadcasts GTLangChangedMessage.
    /// </summary>
    protected abstract void LangChanged(object recipient, GTLangChangedMessage obj);

    protected abstract void OpenAboutCmd();

    protected abstract void OpenAdminMessagesCmd();

    protected abstract void OpenLogFileCmd();

    protected abstract void OpenSyncLogFileCmd();

    protected abstract void OpenTheOther();

    protected abstract void PauseResumeSyncCmd();

    protected abstract void RefreshCmd();

    protected abstract void SaveCmd();

    protected abstract void StartSyncCmd();

    #endregion Protected Methods

    #region Public Methods

    public void ExecuteShortcut( System.Windows.Input.Key key )
    {
        // F1 runs through OpenHelpCommand, which this class never assigns, so a derived class must
        // set it before F1 is pressed. The other keys call their handlers directly, bypassing any
        // CanExecute, and keys not listed, such as F9 to F11, do nothing.
        switch (key)
        {
            case System.Windows.Input.Key.F1:
                OpenHelpCommand.Execute(null);
                break;

            case System.Windows.Input.Key.F2:
                OpenLogFileCmd();
                break;

            case System.Windows.Input.Key.F3:
                OpenSyncLogFileCmd();
                break;

            case System.Windows.Input.Key.F4:
                OpenAdminMessagesCmd();
                break;

            case System.Windows.Input.Key.F5:
                RefreshCmd();
                break;

            case System.Windows.Input.Key.F6:
                StartSyncCmd();
                break;

            case System.Windows.Input.Key.F7:
                PauseResumeSyncCmd();
                break;

            case System.Windows.Input.Key.F8:
                OpenTheOther();
                break;

            case System.Windows.Input.Key.F12:
                OpenAboutCmd();
                break;
        }
    }

    /// <summary>
    /// Gets the menu item by the given uri.
    /// </summary>
    /// <param name="uri">The uri.</param>
    /// <returns></returns>
    public object GetItem(object uri)
    {
        // Returns the first menu item whose NavigationDestination equals uri, or null; a null uri
        // returns null without searching.
        return uri != null
            ? Menu.FirstOrDefault(m => m.NavigationDestination.Equals(uri))
            : null;
    }

    /// <summary>
    /// Gets the options item by the given uri.
    /// </summary>
    /// <param name="uri">The uri.</param>
    /// <returns></returns>
    public object GetOptionsItem(object uri)
    {
        // Always returns null; no options item is ever found.
        return null;
    }

    /// <summary>
    /// Shows the progress.
    /// </summary>
    /// <param name="recipient">The recipient.</param>
    /// <param name="obj">The object.</param>
    public void ShowProgress( object recipient, GTShowProgressDialogMessage obj )
    {
        // Queue replays in CloseProgress and ShowProgressCoordinatorAsync call this with a null
        // recipient, which is not checked; only a null message is ignored.
        if (obj == null)
        {
            return;
        }

        // In worker mode, marked by a command-line key, no dialog is touched and only the callback
        // runs, so the sender still continues.
        if (AppContext.CmdArgs.ContainsKey("gardenor:worker"))
        {
            obj.DoCallback();
            return;
        }

        DoShowProgress(obj);
    }

    #endregion Public Methods

    internal static void ChangeLang( string name )
    {
        // The language is switched before the broadcast so LangChanged handlers already read the
        // new language.
        GTLangUtil.SwitchLanguage(name);
        GTMessenger.Send(new GTLangChangedMessage());
    }

    internal static void ChangeTheme( string name )
    {
        // Only this exact name gives the light theme; any other value, null included, selects the
        // dark one.
        if (name == "LightThemeEntry")
        {
            GTAbstractGlobals.ThemeManager.LightTheme();
        }
        else
        {
            GTAbstractGlobals.ThemeManager.DarkTheme();
        }

        GTMessenger.Send(new GTThemeChangedMessage());
    }

    internal static void EnterConstructionMode()
    {
        // The status is added by message; LeaveConstructionModeAsync removes it again once the
        // user confirms.
        GTMessenger.Send(new GTAddAppStatus(GTAppStates.UnderConstruction));
    }

    internal async Task<bool> LeaveConstructionModeAsync( System.Windows.Controls.MenuItem underConstruction = null )
    {
        var result = await _dialogCoordinator.ShowMessageAsync(this, GTLangUtil.GetTranslation("Leave_SyncPause"),
            GTLangUtil.GetTranslation("Leave_SyncPause_Text"), MessageDialogStyle.AffirmativeAndNegative,
            GTAskUserMessage.YesNoDialogSettings);
        // Yes removes UnderConstruction and returns true. No keeps the status, checks the given
        // menu item again so it matches the still active mode, and returns false.
        if (result == MessageDialogResult.Affirmative)
        {
            GTMessenger.Send(new GTRemoveAppStatus(GTAppStates.UnderConstruction));
        }
        else
        {
            if (underConstruction != null)
            {
                underConstruction.IsChecked = true;
            }

            return false;
        }

        return true;
    }

    #region Private Methods

    private void AskUser( object recipient, GTAskUserMessage obj )
    {
        // The returned task is not awaited, so this handler returns at once and the answer reaches
        // the sender only through obj.Callback.
        AskUserAsync(obj).ConfigureAwait(true);
    }

    private async Task AskUserAsync( GTAskUserMessage obj )
    {
        // The WebBrowser controls are hidden while the dialog is shown and made visible again
        // afterwards, because WPF WebBrowser controls draw above other WPF content and would cover
        // the dialog.
        if (obj.WebBrowser != null)
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                foreach (var i in obj.WebBrowser)
                {
                    i.Visibility = Visibility.Hidden;
                }
            });
        }

        var res =
            await _dialogCoordinator.ShowMessageAsync(this, obj.Title, obj.Message, obj.ButtonStyle,
                obj.DialogSettings).ConfigureAwait(true);

        if (obj.WebBrowser != null)
        {
            GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                foreach (var i in obj.WebBrowser)
                {
                    i.Visibility = Visibility.Visible;
                }
            });
        }

        // The callback is optional; when set, it receives the button the user chose.
        obj.Callback?.Invoke(res);
    }

    private void CalcProgress( GTShowProgressDialogMessage obj )
    {
        // An update goes to the dialog when no id owns it, when its id is equal to or higher than
        // the current one, or when it is RestartLocal, and it then becomes current. Example: with
        // current id value 3, an update for 5 is shown and 5 becomes current; a later update for 3
        // fails the test and is queued under 3.
        if (_currentOpenDialog == GTShowMessageConst.None ||
            _currentOpenDialog == obj.Id ||
            obj.Id >= _currentOpenDialog ||
            obj.Id == GTShowMessageConst.RestartLocal)
        {
            _currentOpenDialog = obj.Id;
            if (_pdc != null)
            {
                SetProgressMessage(obj.Detail);
                // Progress -1 means there is no value: only the message is set and the bar keeps
                // its state. So 0.4 moves the bar, while -1 leaves it as it is.
                if (Math.Abs(obj.Progress - -1) > 0)
                {
                    SetProgressValue(obj.Progress);
                }
            }
            else
            {
                // No controller yet, so the update waits in its id's queue for
                // ShowProgressCoordinatorAsync to replay it.
                if (_msgWaiting.TryGetValue(obj.Id, out var value))
                {
                    value.Enqueue(obj);
                }
            }
        }
        else
        {
            if (_msgWaiting.TryGetValue(obj.Id, out var value))
            {
                value.Enqueue(obj);
            }
        }
    }

    private void CloseProgress( object recipient, GTCloseProgressDialogMessage obj )
    {
        // Removing the id first discards any updates still queued for it.
        _ = _msgWaiting.TryRemove(obj.Id, out _);
        _ = _waitingDialog.RemoveAll(x => x.Id == obj.Id);

        // The dialog closes only when the closing id owns it and no other id is still open;
        // otherwise the dialog stays and ownership moves on.
        if (_currentOpenDialog == obj.Id && _msgWaiting.Count == 0)
        {
            DoCloseProgress();
            _currentOpenDialog = GTShowMessageConst.None;
            return;
        }

        if (_waitingDialog.Count > 0)
        {
            // The highest waiting id wins. With waiting ids 2 and 4, the title becomes 4's, 4's
            // queue is replayed, and 4 leaves _waitingDialog.
            var nextId = _waitingDialog.Max(x => x.Id);
            GTOpenProgressDialogMessage next = _waitingDialog.First(x => x.Id == nextId);
            _pdc?.SetTitle(next.Title);

            if (!_msgWaiting.TryGetValue(nextId, out var value))
            {
                // That id has no queue, so only the title is switched and the current id and
                // waiting list stay as they are.
                return;
            }

            var queue = value;

            // It stays open and current, so its own close shuts the dialog.
            _currentOpenDialog = nextId;
            while (queue.TryDequeue(out var waiting))
            {
                ShowProgress(null, waiting);
            }

            _ = _waitingDialog.Remove(next);
        }
        else
        {
            // The highest id still open becomes current, so its close shuts the dialog.
            _currentOpenDialog = _msgWaiting.IsEmpty ? GTShowMessageConst.None : _msgWaiting.Keys.Max();
        }
    }

    private void DoCloseProgress()
    {
        try
        {
            // Waits up to 8000 ms for Semaphore2, which ShowProgressCoordinatorAsync holds while
            // it creates the dialog.
            Semaphore2.Wait(8000);
            Logger.Debug($"Dialog closing event received.");
            _ = Task.Run(() =>
            {
                // Polls up to 500 × 10 ms = 5 s until a controller exists and no open is pending,
                // so a close that races an open does not run before that dialog appears.
                for (var i2 = 0; (_pdc == null || (_waitingDialog.Count > 0)) && i2 < 500; i2++)
                {
                    Thread.Sleep(10);
                }

                // An open that arrived meanwhile keeps the dialog; its own close shuts it.
                if (!_msgWaiting.IsEmpty)
                {
                    return;
                }

                try
                {
                    Logger.Debug("Start closing dialog");
                    // Polls up to 500 × 5 ms = 2.5 s for CloseAsync to finish; a null controller
                    // skips the wait.
                    var t1 = _pdc?.CloseAsync();
                    for (var i2 = 0; t1 != null && !t1.IsCompleted && !t1.IsCanceled && i2 < 500; i2++)
                    {
                        Thread.Sleep(5);
                    }

                    // All progress state is reset, so the next OpenProgress starts from nothing.
                    _msgWaiting.Clear();
                    _currentOpenDialog = GTShowMessageConst.None;
                    _waitingDialog.Clear();
                    Logger.Debug("Dialog closed");
                }
                catch
                {
                }

                // Cleared even when closing threw, so the next open creates a new dialog.
                _pdc = null;
            });
        }
        catch (Exception e)
        {
            Logger.Debug(e);
        }
        finally
        {
            _ = Semaphore2.Release();
        }
    }

    private void DoShowProgress( GTShowProgressDialogMessage obj )
    {
        // The update task is not awaited, so the callback below runs at once, possibly before
        // CalcProgress has applied the update.
        ShowProgressAsync(obj).ConfigureAwait(false);
        obj.DoCallback();
    }

    private void FillLang()
    {
        foreach (var file in Directory.GetFiles(GTAppUtil.GetLocalizationDir(), "*.xaml"))
        {
            var name = Path.GetFileName(file);
            // The language code is the second dot-separated part of the file name, for example
            // Strings.de.xaml gives de. Names with default there are skipped, and every file name
            // needs a dot, or the index throws inside the constructor.
            var lang = name.Split('.')[1];
            if (lang != "default")
            {
                Lang.Add(name, lang);
            }
        }
    }

    private void OpenProgress( object recipient, GTOpenProgressDialogMessage obj )
    {
        // The work runs on a pool thread so the sender is not blocked; the finally releases
        // Semaphore and calls back on every path, including duplicates and errors.
        _ = Task.Run(() =>
        {
            try
            {
                Semaphore.Wait();
                // The id is already open, so nothing changes.
                if (_msgWaiting.ContainsKey(obj.Id))
                {
                    return;
                }

                // Wenn schon in progress open kann der Eintrag fehlen
                _msgWaiting[obj.Id] = new();

                _waitingDialog.Add(obj);

                if (_pdc == null)
                {
                    var i = 0;
                    // Blocks for up to 500 × 100 ms = 50 s while the dialog is created, keeping
                    // Semaphore held so the next open already finds _pdc set.
                    var t = ShowProgressCoordinatorAsync(obj);
                    for (; !t.IsCompleted && !t.IsCanceled && i < 500; i++)
                    {
                        Thread.Sleep(100);
                    }
                }
                else
                {
                    // A dialog already exists, so a higher id takes over live updates without
                    // changing the title; its entry stays in _waitingDialog for CloseProgress.
                    if (_currentOpenDialog < obj.Id)
                    {
                        _currentOpenDialog = obj.Id;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Debug(e);
            }
            finally
            {
                _ = Semaphore.Release();

                obj.DoCallback();
            }
        });
    }

    private static void QuitCommandCmd()
    {
        GTMessenger.Send(new GTShutdownMessage());
    }

    private void SetProgressMessage( string message )
    {
        // The update is marshalled to the UI thread, and the text is set only while the dialog is
        // open; calls before it opens or after it closes do nothing.
        GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
            var isopen = _pdc?.IsOpen ?? false;
            if (isopen)
            {
                _pdc.SetMessage(message);
            }
        });
    }

    private void SetProgressValue( double progress )
    {
        GTDispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
            var isopen = _pdc?.IsOpen ?? false;
            if (isopen)
            {
                _pdc.SetProgress(progress);
            }
        });
    }

    private void ShowLogin( object recipient, GTShowLoginMessage obj )
    {
        // Not awaited, like AskUser; the login data reaches the sender only through obj.Callback.
        ShowLoginAsync(obj).ConfigureAwait(true);
    }

    private async Task ShowLoginAsync( GTShowLoginMessage obj )
    {
        LoginDialogData result =
            await _dialogCoordinator.ShowLoginAsync(this, obj.Title, obj.Message, obj.LoginDialogSettings)
                .ConfigureAwait(true);
        obj.Callback?.Invoke(result);
    }

    private async Task ShowProgressAsync( GTShowProgressDialogMessage obj )
    {
        // CalcProgress runs on a pool thread, and any exception it throws is swallowed.
        await Task.Run(() =>
        {
            try
            {
                CalcProgress(obj);
            }
            catch
            {
            }
        });
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="closeable"></param>
    /// <param name="settings"></param>
    private async Task ShowProgressCoordinatorAsync( GTOpenProgressDialogMessage obj, bool closeable = false,
        MetroDialogSettings settings = null )
    {
        await Semaphore2.WaitAsync();
        try
        {
            // The message is added only once, since OpenProgress has usually added it already.
            if (_waitingDialog.TrueForAll(x => x.Id != obj.Id))
            {
                _waitingDialog.Add(obj);
            }

            // Only an open that finds no controller creates the dialog. It gets this message's
            // title and detail, starts indeterminate, and the message leaves _waitingDialog
            // because it now owns the title.
            if (_pdc == null)
            {
                settings ??= new MetroDialogSettings();

                _currentOpenDialog = obj.Id;

                var newpdc = await _dialogCoordinator.ShowProgressAsync(this, obj.Title, obj.Detail ?? string.Empty,
                    closeable, settings);
                _pdc = newpdc;
                _pdc.SetIndeterminate();

                _ = _waitingDialog.Remove(obj);
                Thread.Sleep(200);
            }

            // Only an id at or above the current one takes the title and has its queued updates
            // replayed; a lower id's updates stay queued.
            if (_currentOpenDialog <= obj.Id)
            {
                _pdc.SetTitle(obj.Title);

                if (_msgWaiting.TryGetValue(obj.Id, out var value))
                {
                    var queue = value;
                    while (queue.TryDequeue(out var waiting))
                    {
                        // Each update is replayed through ShowProgress, so it still passes the
                        // worker-mode check and CalcProgress.
                        ShowProgress(null, waiting);
                    }
                }
            }
        }
        finally
        {
            _ = Semaphore2.Release();
        }
    }

    #endregion Private Methods
}
