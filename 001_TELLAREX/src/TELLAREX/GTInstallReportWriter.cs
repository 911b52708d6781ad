/*
 * Appends one timestamped line per added component to serveronly/reports/installreport.txt under
 * the target directory, creating the reports folder if it is missing. Each line reads "time
 * application - Add componentType component", and " as alias" is added only when the alias is not
 * empty.
 */
using System.Collections.Generic;
using System.IO;
using Shared.Extensions;
using Shared.Util;

namespace TELLAREX;

public static class GTInstallReportWriter
{
    public static void WriteInstallReport(string targetDir, string application, string componentType, List<(string, string)> addedComponents)
    {
        targetDir = Path.Combine(targetDir, "serveronly", "reports");
        if (GTFileUtil.DirectoryExists(targetDir) == false)
        {
            Directory.CreateDirectory(targetDir);
        }

        string installReportFile = Path.Combine(targetDir, "installreport.txt");
        List<string> logEntries = new();
            
        foreach (var (component, alias) in addedComponents)
        {
            string logEntry = $"{System.DateTime.Now} {application} - Add {componentType} {component}";
            if (!alias.IsEmpty())
            {
                logEntry += $" as {alias}";
            }
            logEntries.Add(logEntry);
        }
        File.AppendAllLines(installReportFile, logEntries);
    }
}
