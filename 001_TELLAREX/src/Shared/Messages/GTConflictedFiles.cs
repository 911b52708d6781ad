using System.Collections.Generic;
using System.IO;

namespace Shared.Messages;

/// <summary>
/// Two differing copies of a file; the text lines are compared side by side unless the content is
/// binary.
/// </summary>
public class GTConflictedFiles
{
    public bool HasBinaryContent { get; set; }
    public FileInfo LeftFile { get; set; }
    public List<string> LeftFileTxT { get; set; }
    public FileInfo RightFile { get; set; }
    public List<string> RightFileTxT { get; set; }
}
