/*
 * Internal constants holding the Office type names and the registry path under the WOW6432Node
 * branch, where 64-bit Windows keeps the entries of 32-bit programs.
 */
namespace GARDENOR.Core.DApp.Office {
    public static class GTOfficeConsts {
        internal const string ExcelType = "MS Office Excel"; 
		internal const string Key = @"SOFTWARE\WOW6432Node\Microsoft\Office"; 
		internal const string Name = @"MS Office"; 
		internal const string OutlookType = "MS Office Outlook";
		internal const string PowerpointType = "MS Office PowerPoint";
		internal const string WordType = "MS Office Word";
	}
}
