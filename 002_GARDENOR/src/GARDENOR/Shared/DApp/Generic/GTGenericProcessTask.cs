using System;
using Shared.DApp;
using Shared.License;

namespace GARDENOR.Shared.DApp.Generic
{
    /// <summary>
    /// The process an application starts: the file it runs and the folder it runs in. Settings are
    /// resolved against the process's environment, e.g. "%GARDENOR_ROOT_DIR%\cfg".
    /// </summary>
    public class GTGenericProcessTask<A, P, S, M, Lc, Ac> : IDisposable
        where A : IGTApp<P, S, M, Lc, Ac>
        where P : IGTProjectConfiguration
        where S : GTSystemConfiguration
        where M : GTAppViewModel
        where Lc : GTAbstractLicenseContext
        where Ac : GTAbstractActivatorContext
    {
        public string ExecutionDir { get; private set; }

        public string ExecutionFile { get; private set; }

        public void Configure(string executionDir, string executionFile)
        {
            ExecutionDir = executionDir;
            ExecutionFile = executionFile;
        }

        public string ResolveSetting(string setting)
        {
            return Environment.ExpandEnvironmentVariables(setting);
        }

        public virtual void Dispose()
        {
        }
    }
}
