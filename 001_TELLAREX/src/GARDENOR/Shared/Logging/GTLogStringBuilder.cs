/*
 * Collects log lines in memory: the first line is stored as given, and each later line gets a
 * local timestamp prefix.
 */
using System;
using System.Text;

namespace GARDENOR.Shared.Logging
{
    public sealed class GTLogStringBuilder
    {
        private readonly StringBuilder _sb = new StringBuilder();

        public void AppendLine(string line)
        {
            // The first line is kept without a timestamp; each later one is prefixed with local
            // time to the millisecond and six spaces.
            if (_sb.Length==0)
            {
                _sb.AppendLine(line);
                return;
            }
            _sb.AppendLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}      {line}");
        }

        public override string ToString()
        {
            return _sb.ToString();
        }
    }
}
