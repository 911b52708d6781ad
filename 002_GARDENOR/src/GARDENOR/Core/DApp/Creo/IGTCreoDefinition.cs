/*
 * Extends the generic app definition with a Creo release's BorrowBat, common files location,
 * release and executable file.
 */
using Shared.DApp.Generic;

namespace GARDENOR.Core.DApp.Creo {
    public interface IGTCreoDefinition : IGTAppDefinition {
        string BorrowBat { get; }

        string CommonFilesLocation { get; }

        string Release { get; }

        string GetExecFile();
    }
}
