/*
 * Contract for release-specific Creo behaviour. An implementation is given a definition through
 * SetDefinition, or a path through SetByPath, and answers queries for directories, release and
 * version strings, the start command and PSF file paths.
 */
using Shared.DApp.Generic;
using System.Collections.Generic;

namespace GARDENOR.Core.DApp.Creo {
    public interface IGTCreoStrategy {

		/// <summary>
		/// Takes a version string and returns a long, which the signature makes comparable as a
		/// plain number.
		/// </summary>
		long ConvertToComparableVersion(string version);

		string GetCommonsDirRelative();

		long GetComparableVersion();

		string GetCreoStartString(string psf, bool borrow);

		string GetExecFile();

		string GetExecutionDir();

		string GetInstallDir();

		string GetPfPlStatus();

		string GetProeRelease();

		string GetPsfFile(string psf);

		string GetRelease();

		string GetTextDir();

		string GetVersion();

		IEnumerable<IGTAppDefinition> ReadRegistry();

		void SetByPath(string path);

		void SetDefinition(GTGenericCreoAppDefinition definition);
	}
}
