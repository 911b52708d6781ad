using System.Collections.Generic;
using System.IO;

namespace Shared.Messages;

/// <summary>
/// Lets the user decide between the copies of each conflicted file: FileAction gets the kept file
/// first; CallBack(true) means cancelled.
/// </summary>
public class GTDecideFileMessage
{
    public Action<bool> CallBack { get; set; }
    public List<GTConflictedFiles> CFiles { get; set; }
    public Action<FileInfo, FileInfo> FileAction { get; set; }
}
