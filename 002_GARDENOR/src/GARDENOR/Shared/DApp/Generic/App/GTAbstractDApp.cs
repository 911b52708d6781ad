/*
 * Wraps an application definition of type D and a process task of type X behind IGTApp, leaving
 * the start hooks and execution path to derived classes. The constructor keeps the definition and
 * rejects one that reports errors. Otherwise it creates and configures the process task. Version,
 * release and group queries forward to the definition. Error state is one GTErrorObject set from
 * outside and read back through the error and warning checks, and disposal releases the process
 * task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GARDENOR.Shared.DApp.Generic;
using Shared.Const;
using Shared.DApp;
using Shared.DApp.Generic;
using FluentMigrator.Runner;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using NLog;
using Shared.AppStatus;
using Shared.Enums;
using GARDENOR.Shared.Messages;
using Shared;
using Shared.Extensions;
using Shared.License;
using Shared.Messages;
using Shared.Threading;
using Shared.ViewModel;

namespace GARDENOR.Shared.DApp.Generic.App
{
    public abstract class GTAbstractDApp<A, D, X, P, S, M, Lc, Ac> : IGTApp<P, S, M, Lc, Ac>
        where A : IGTApp<P, S, M, Lc, Ac>
        where D : IGTAppDefinition
        where X : GTGenericProcessTask<A, P, S, M, Lc, Ac>
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where M : GTAppViewModel
        where Ac : GTAbstractActivatorContext
        where Lc : GTAbstractLicenseContext
    {
        /// <summary>
        /// Read by GTAbstractProject once a start finishes: when true, it sends a
        /// GTDoRestartMessage.
        /// </summary>
        public bool Borrow { get; set; }

        protected GTErrorObject ErrorObject;
        public D AppDefinition { get; }

        public Dictionary<string, string> AdditionalEnv { get; } = new Dictionary<string, string>();
        protected X Process;
        

        protected GTAbstractDApp(D appDefinition)
        {
            AppDefinition = appDefinition;

            // A default definition leaves the instance without a process task. ResolveSetting then
            // returns its input unchanged, and Dispose has nothing to release.
            if (EqualityComparer<D>.Default.Equals(appDefinition, default(D))) return;
            if (appDefinition.HasErrors())
                throw new GTValidationException("ERR-7", "No valid application found.", GTErrorObject.GTSeverity.Error);
            // ConfigureProcess calls the abstract GetExecutionDir and GetExecutionFile from inside
            // this base constructor. Overrides therefore run before any derived constructor body
            // and cannot rely on fields that body sets.
            ConfigureProcess();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        public string ResolveSetting(string setting)
        {
            // Any exception, including one from a process task that was never created, makes the
            // raw setting come back unchanged.
            try
            {
                return Process.ResolveSetting(setting);
            }
            catch
            {
                return setting;
            }
        }

        public abstract string GetExecutionDir();

        public abstract string GetExecutionFile();


        public abstract void OnAfterStart(IGTProject<P, S, M, Lc, Ac> prj);
        public abstract void OnBeforeStart(IGTProject<P, S, M, Lc, Ac> prj);
        public abstract void OnStart(IGTProject<P, S, M, Lc, Ac> prj);
        public abstract void OnValidate(IGTProject<P, S, M, Lc, Ac> prj);

        public IGTAppDefinition GetAppDefinition()
        {
            return AppDefinition;
        }

        public GTProjectGroup GetAutoGroup()
        {
            return AppDefinition.GetAutoGroup();
        }

        public long GetComparableVersion()
        {
            return AppDefinition.GetComparableVersion();
        }

        public string GetRelease()
        {
            return AppDefinition?.GetRelease() ?? string.Empty;
        }

        public string GetVersion()
        {
            return AppDefinition.GetVersion();
        }


        public void SetError(GTErrorObject error)
        {
            ErrorObject = error;
        }

        public bool HasErrors()
        {
            // Only severities other than NoError and Warning count as errors. A Warning makes this
            // false while HasWarnings is true, and a null error object makes both false.
            return ErrorObject != null &&  ErrorObject.Severity != GTErrorObject.GTSeverity.NoError && ErrorObject.Severity != GTErrorObject.GTSeverity.Warning;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) Process?.Dispose();
        }
        
        public GTErrorObject GetError()
        {
            return ErrorObject;
        }

        public bool HasWarnings()
        {
            return ErrorObject?.Severity == GTErrorObject.GTSeverity.Warning;
        }
        
        private void ConfigureProcess()
        {
            // Activator.CreateInstance<X> needs X to have a public parameterless constructor. In
            // the Admin state the task is pointed at test.bat in the system temp directory instead
            // of the app's own execution path.
            Process = Activator.CreateInstance<X>();
            if (GTGlobals.AppStatus.Contains(GTAppStates.Admin))
            {
                Process.Configure(Path.GetTempPath(), "test.bat");
            }
            else
            {
                Process.Configure(GetExecutionDir(), GetExecutionFile());
            }
        }

        
    }
}
