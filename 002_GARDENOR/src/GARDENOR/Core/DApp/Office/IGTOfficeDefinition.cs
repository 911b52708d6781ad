/*
 * Extends the generic app definition with an Office install's path, executable file, execution
 * directory and install directory.
 */
using Shared.DApp.Generic;

namespace GARDENOR.Core.DApp.Office {
    public interface IGTOfficeDefinition : IGTAppDefinition {
		string Path { get; }

		string GetExecFile();

		string GetExecutionDir();

		string GetInstallDir();
	}
}
