using System;

namespace Shared.Sync.Result
{
    /// <summary>
    /// A file that failed in a sync pass, with the syncher that met it and the cause.
    /// </summary>
    public class BelneVanError
    {
        public BelneVanError(string syncher, string file, Exception exception)
        {
            Syncher = syncher;
            File = file;
            Exception = exception;
        }

        public Exception Exception { get; }
        public string File { get; }
        public string Syncher { get; }
    }
}
