/*
 * A bindable project entry that ties a project configuration, system configuration and license
 * context to an application of type A and drives its start sequence. Start records the starter
 * license context and spawns a thread. That thread runs the app's OnBeforeStart, OnStart and
 * OnAfterStart hooks, either directly when there is no GUI or as the callback of a progress-dialog
 * message. The instance subscribes to WeakReferenceMessenger for app-status and grouping-selection
 * messages and is unregistered only by Dispose. Group positions are kept per grouping id in
 * GroupPosHolder and read through the id of the most recently announced grouping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using CreoApp.DApp.Creo;
using GARDENOR.Shared.DApp.Generic.UI;
using GARDENOR.Shared.Messages;
using NLog;
using CommunityToolkit.Mvvm.Messaging;
using Shared;
using Shared.AppStatus;
using Shared.Const;
using Shared.DApp;
using Shared.DApp.Generic;
using Shared.DApp.Generic.UI;
using Shared.Enums;
using Shared.Extensions;
using Shared.License;
using Shared.Messages;
using Shared.Threading;
using Shared.ViewModel;
using Shared.i18n;

namespace GARDENOR.Shared.DApp.Generic
{
    public abstract class GTAbstractProject<A, P, S, M, Lc, Ac> : GTBindableBase, IGTProject<P, S, M, Lc, Ac>
        where A : IGTApp<P, S, M, Lc, Ac>
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where M : GTAppViewModel
        where Ac : GTAbstractActivatorContext
        where Lc : GTAbstractLicenseContext
    {
        protected readonly Logger Logger = LogManager.GetCurrentClassLogger();
        public abstract string BorrowEndDate { get; set; }

        public A App { get; protected set; }
        private string _description;

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                // An empty description collapses its display area; any non-empty text makes it
                // visible.
                DescriptionVisibility = _description.IsEmpty() ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public Visibility DescriptionVisibility { get; set; }

        public abstract UIElement ConfigArea { get; }
        public abstract UIElement CustomizationUi { get; set; }
        public override string Error => string.Empty;

        private GTErrorObject _errorObject;

        public GTErrorObject ErrorObject
        {
            get => _errorObject;
            set
            {
                // Recomputing the flags after every assignment keeps HasErrors and HasWarnings in
                // step with the current error object.
                SetProperty(ref _errorObject, value);
                CheckHasErrors();
            }
        }

        public string FreeLics { get; set; }
        public GTProjectGroup Group { get; set; }

        public int GroupPos
        {
            // A project with no entry for the current grouping reports int.MaxValue instead of a
            // position.
            get => GroupPosHolder.ContainsKey(_currentGroupingId) ? GroupPosHolder[_currentGroupingId] : int.MaxValue;
            set
            {
                // Custom groups are refreshed before writing. The value is kept only if the
                // current grouping already has a key, and no key is added here, so otherwise the
                // assignment is dropped.
                RefreshCustomGroups();
                if (GroupPosHolder.ContainsKey(_currentGroupingId))
                    GroupPosHolder[_currentGroupingId] = value;
            }
        }

        private bool _hasErrors;

        public bool HasErrors
        {
            get => _hasErrors;
            set => SetProperty(ref _hasErrors, value);
        }

        private bool _hasWarnings;
        public abstract string DisplayName { get; set; }

        public bool HasWarnings
        {
            get => _hasWarnings;
            set => SetProperty(ref _hasWarnings, value);
        }

        public long Id { get; set; }
        public string Img { get; protected set; }
        public abstract GTProjectType ProjectType { get; }
        public abstract string Release { get; set; }
        public UIElement InformationUi => GetInformationUi();
        public bool IsBorrowed { get; set; }
        private bool _isDebug;

        public bool IsDebug
        {
            get => _isDebug;
            set => SetProperty(ref _isDebug, value);
        }

        public bool IsHidden { get; set; }
        private bool _isLocked;

        public bool IsLocked
        {
            get => _isLocked;
            set => SetProperty(ref _isLocked, value);
        }

        public bool IsSyncRunning
        {
            get => _isSyncRunning;
            private set => SetProperty(ref _isSyncRunning, value);
        }

        public override string this[string columnName] => null;

        public Lc LicenseContext { get; }
        public M Model { get; protected set; }
        public string Name { get; set; }
        public P Prj { get; protected set; }
        public string PrjName { get; set; }

        public int SortPos { get; set; }

        private int _starterGroupPos;

        public int StarterGroupPos
        {
            get => _starterGroupPos;
            // The assigned value is used as a grouping id, not as a position. With GroupPosHolder
            // holding {5: 2}, assigning 5 stores 2 and assigning 7 stores int.MaxValue.
            set => SetProperty(ref _starterGroupPos,
                GroupPosHolder.ContainsKey(value) ? GroupPosHolder[value] : int.MaxValue);
        }

        public GTAbstractLicenseContext StarterLicenseContext { get; set; }
        public S SysEnv { get; }

        public GTTagList TagList { get; set; }
        public Ac ActivatorContext { get; }

        protected GTAbstractProject(A app, P prj, S sysEnv, Lc licAutoProjectContext)
        {
            App = app;
            Prj = prj;
            SysEnv = sysEnv;
            LicenseContext = licAutoProjectContext;
            FreeLics = "*";
            // The app-status subscription, which keeps IsSyncRunning current, is made only when
            // there is a project configuration and a system environment. The IsRegistered checks
            // keep this recipient from being registered twice for the same message.
            if (!EqualityComparer<P>.Default.Equals(prj, default(P)) && sysEnv != null &&
                 !WeakReferenceMessenger.Default.IsRegistered<GTAppStatusChangedMessage>(recipient: this))
            {
                WeakReferenceMessenger.Default.Register<GTAppStatusChangedMessage>(recipient: this,
                    handler: OnPropertyIsChangeing);
            }
            GroupPosHolder = new Dictionary<long, int>();
            if (!WeakReferenceMessenger.Default.IsRegistered<GTGroupingSelectionChanged>(recipient: this))
            {
                WeakReferenceMessenger.Default.Register<GTGroupingSelectionChanged>(recipient: this,
                    handler: GroupingSelectionChanged);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public abstract string GetDescription();
        public abstract UIElement GetInformationUi();
        public abstract long GetKey();
        public abstract string GetName();

        /// <summary>
        /// The group comes from the app's definition, not from the Group property.
        /// </summary>
        public GTProjectGroup GetGroup() => App.GetAutoGroup();

        public void SendProgressDetail(string msg)
        {
            WeakReferenceMessenger.Default.Send(new GTShowProgressDialogMessage(GTShowMessageConst.Project, msg));
        }

        public void SetError(GTErrorObject error)
        {
            ErrorObject = error;
        }

        public void Start(GTAbstractLicenseContext starterContext)
        {
            StarterLicenseContext = starterContext;
            Logger.Info("");
            Logger.Info(new string('-', 68));
            Logger.Info("");
            Logger.Info("Starting Project {0}", GetName());
            // The start runs on a new thread, so the caller returns at once.
            new Thread(DoAsyncStart).Start();
        }
        public abstract IGTIsSortable GetNewSortableViewModel();
        public abstract bool GetHidden();
        public abstract bool GetLocked();
        public abstract GTProjectGrouping GetDefaultGrouping();

        public bool ContainsToCurrentGroup()
        {
            return GroupPosHolder.ContainsKey(_currentGroupingId);
        }

        /// <summary>
        /// The base implementation ignores fullValidation and always asks the app to validate this
        /// project.
        /// </summary>
        public virtual void ReValidateProject(bool fullValidation)
        {
            App.OnValidate(this);
        }
        protected override void ChangeSetting<O>(string propertyName, O oldValue) {}

        protected virtual void Dispose(bool disposing)
        {
            // Unregistering from both messages happens only with disposing true; with false
            // nothing is released.
            if (!disposing) return;

            ReleaseUnmanagedResources();
        }

        protected void ReleaseUnmanagedResources()
        {
            WeakReferenceMessenger.Default.Unregister<GTAppStatusChangedMessage>(recipient: this);
            WeakReferenceMessenger.Default.Unregister<GTGroupingSelectionChanged>(recipient: this);
        }

        public virtual void CreateViewModel(A app)
        {
            // The app argument is not used here. The customization UI element is created through
            // GTDispatcherHelper's UI-thread invoke rather than directly on the calling thread.
            GTDispatcherHelper.CheckBeginInvokeOnUI(() => CustomizationUi = new GTGenericCustomizationUi());
        }

        public bool HasWarning()
        {
            return ErrorObject?.Severity == GTErrorObject.GTSeverity.Warning;
        }
        public abstract void RefreshCustomGroups();
        private void CheckHasErrors()
        {
            // The two flags are exclusive: Warning sets only HasWarnings, NoError or a null object
            // clears both, and any other severity sets only HasErrors.
            HasErrors = ErrorObject != null && ErrorObject.Severity != GTErrorObject.GTSeverity.NoError &&
                        ErrorObject.Severity != GTErrorObject.GTSeverity.Warning;
            HasWarnings = ErrorObject != null && ErrorObject.Severity != GTErrorObject.GTSeverity.NoError &&
                          ErrorObject.Severity == GTErrorObject.GTSeverity.Warning;
        }

        private void DoAsyncStart()
        {
            // Without a GUI the hooks run directly on the start thread. Otherwise DoStart is
            // passed as the callback of the open-dialog message, so the hooks run only when that
            // message's receiver invokes it.
            if (GTGlobals.AppStatus.Contains(GTAppStates.NoGui))
            {
                DoStart();
            }
            else
            {
                WeakReferenceMessenger.Default.Send(new GTOpenProgressDialogMessage(GTShowMessageConst.Project,
                    Name,
                    GTLangUtil.GetTranslation("Starting_project"),
                    callback:DoStart));
            }
        }

        private void DoStart()
        {
            // The hooks run in a fixed order, and an exception from any of them is logged and
            // skips the remaining hooks.
            try
            {
                App.OnBeforeStart(this);
                App.OnStart(this);
                App.OnAfterStart(this);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            finally
            {
                // Whether the hooks succeeded or failed, the progress dialog is closed and the
                // window minimized. A borrowing app also requests a restart with false.
                WeakReferenceMessenger.Default.Send(new GTCloseProgressDialogMessage(GTShowMessageConst.Project));
                WeakReferenceMessenger.Default.Send(new GTWindowStateMessage(WindowState.Minimized));
                if (App.Borrow) WeakReferenceMessenger.Default.Send(new GTDoRestartMessage(false));
            }
        }

        /// <summary>
        /// Key into GroupPosHolder for GroupPos and ContainsToCurrentGroup; it stays 0 until the
        /// first GTGroupingSelectionChanged message arrives.
        /// </summary>
        private long _currentGroupingId;
        protected readonly Dictionary<long, int> GroupPosHolder;
        private bool _isSyncRunning;

        /// <summary>
        /// for grouping reason
        /// after changing grouping, GroupPos should immediately change in UI selection
        /// </summary>
        private void GroupingSelectionChanged(object recipient, GTGroupingSelectionChanged obj)
        {
            _currentGroupingId = obj.CurrentGroupingId;
            OnPropertyChanged(nameof(GroupPos));
        }

        private void OnPropertyIsChangeing(object recipient, GTAppStatusChangedMessage sender)
        {
            // Each app-status change recomputes IsSyncRunning from whether the global status holds
            // the definition's sync-running flag. Without a definition the value is left as it
            // was.
            if (App.GetAppDefinition() != null)
                IsSyncRunning = GTGlobals.AppStatus.Contains(App.GetAppDefinition().GetSyncRunningFlag());
        }
    }
}
