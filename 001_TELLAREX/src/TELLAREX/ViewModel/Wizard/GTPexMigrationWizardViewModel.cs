/*
 * Collects the folders and options for migrating a PEX setup. OpenFileDialog routes a chosen
 * folder to one property by key. Setting SitePath, or PexPath while SitePath is empty, reads
 * pexstart.bat from that folder to prefill TsProDir, SolidPowerParts and UseTsPro. FetchData
 * resets the installation lists and sets defaults for the install depot and license server. A
 * database folder's installdepot subfolder takes precedence for the install depot when it exists.
 */
using Microsoft.EntityFrameworkCore;
using NLog;
using Shared.ViewModel;
using Shared.Extensions;
using Shared.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TELLAREX.Worker;
using System.IO.Packaging;
using Shared;
using System.Windows;
using System.Collections.Concurrent;

namespace TELLAREX.ViewModel.Wizard
{
    public class GTPexMigrationWizardViewModel:GTGenericServerViewModel
    {
        private bool _createModeling;

        public bool CreateModeling {
            get { return _createModeling;}
            set { SetProperty(ref _createModeling, value);}
        }

        private string? _modelingProjectName;

        public string? ModelingProjectName {
            get { return _modelingProjectName;}
            set { SetProperty(ref _modelingProjectName, value);}
        }

        private string? _pexPath;

        public string? PexPath {
            get { return _pexPath;}
            set { 
                  // Only a real change continues. SitePath wins: with a site set, a new PexPath
                  // does not read its batch file, e.g. site C:\Site and pex C:\Pex keeps the
                  // values read from C:\Site.
                  if(!SetProperty(ref _pexPath, value)) return;
                  if(SitePath.IsEmpty())
                    ReadPexStartBat(PexPath);
                }
        }

        private string? _sitePath;

        public string? SitePath {
            get { return _sitePath;}
            set { 
                  if(!SetProperty(ref _sitePath, value)) return;
                  // Every change re-reads the batch file; an empty path or a folder without
                  // pexstart.bat leaves the derived values as they were.
                  ReadPexStartBat(SitePath);
                }
        }

        private string? _solidPowerParts;

        public string? SolidPowerParts {
            get { return _solidPowerParts;}
            set { SetProperty(ref _solidPowerParts, value);}
        }
        
        private string? _tsProDir;

        public string? TsProDir {
            get { return _tsProDir;}
            set { SetProperty(ref _tsProDir, value);}
        }

        private bool _useModelManager;

        public bool UseModelManager {
            get { return _useModelManager;}
            set { SetProperty(ref _useModelManager, value);}
        }

        private bool _useTsPro;

        public bool UseTsPro {
            get { return _useTsPro;}
            set { SetProperty(ref _useTsPro, value);}
        }

        private bool _useWgm;

        public bool UseWgm {
            get { return _useWgm;}
            set { SetProperty(ref _useWgm, value);}
        }

        private string? _wgmHome;

        public string? WgmHome {
            get { return _wgmHome;}
            set { SetProperty(ref _wgmHome, value);}
        }

        private string? _wmdtDir;

        public string? WmdtDir {
            get { return _wmdtDir;}
            set { SetProperty(ref _wmdtDir, value);}
        }

        private string? _wmdtDirCustom;

        public string? WmdtDirCustom {
            get { return _wmdtDirCustom;}
            set { SetProperty(ref _wmdtDirCustom, value);}
        }

        private string? _wmdtProfile;

        public string? WmdtProfile {
            get { return _wmdtProfile;}
            set { SetProperty(ref _wmdtProfile, value);}
        }

        protected override void OpenFileDialog(string s)
        {
            // Every picker opens at the application root folder, and cancelling changes nothing.
            // Any key not listed, including an empty one, sets CadPoolPath.
            string? path = OpenFolderDialog(GTAppUtil.GetRootDir());
            if (path == null) return;
            switch (s)
            {
                case "Install":
                    InstallDepot = path;
                    break;
                case "Pex":
                    PexPath = path;
                    break;
                case "Site":
                    SitePath = path;
                    break;
                case "TsPro":
                    TsProDir = path;
                    break;
                case "SolidPowerParts":
                    SolidPowerParts = path;
                    break;
                case "WmdtProfile":
                    WmdtProfile = path;
                    break;
                case "WmdtDir":
                    WmdtDir = path;
                    break;
                case "WmdtDirCustom":
                    WmdtDirCustom = path;
                    break;
                case "WgmHome":
                    WgmHome = path;
                    break;
                default:
                    CadPoolPath = path;
                    break;
            }
        }

        public void FetchData()
        {
            // FetchBaseData(false) also returns the database folder that is checked below for an
            // install depot.
            var dbPath = FetchBaseData(false);
            AviInstallations = new List<string>();
            AviInstallationsDict = new Dictionary<string, string>();
            AviVersions = new List<string>();
            InstallDepot = GTAppUtil.GetInstallDepot();
            // The setting is read from configuration under LicServerConst, falling back to port
            // 7766 on localhost in port@host form.
            LicenseServer = GTGlobals.Config.Get(LicServerConst,"7766@localhost");
            // Clearing goes through the setter, but ReadPexStartBat returns at once on an empty
            // path, so only the value is reset.
            PexPath = string.Empty;

            if (!dbPath.IsEmpty())
            {
             // An installdepot folder inside the database folder overrides the default from
             // GTAppUtil; without it, the default stays.
             if(Directory.Exists(Path.Combine(dbPath,"installdepot")))   
                 InstallDepot = Path.Combine(dbPath,"installdepot");
            }
        }

        private string GetEnvValue(string[] text, string envKey)
        {
            // The match is case-sensitive after leading spaces are trimmed, and only the first
            // matching line counts.
            string? line =
                text.FirstOrDefault(x => x.TrimStart().StartsWith("set " + envKey + "="));
            // The value is the text between the first and second '=', e.g. "set TSPRODIR=C:\tspro"
            // gives C:\tspro, but "set X=a=b" gives only a. A missing key yields an empty string,
            // and trailing spaces are kept.
            return line != null ? line.Split('=')[1] : string.Empty;
        }

        private void ReadPexStartBat(string path)
        {
            if(path.IsEmpty()) return;
            if(!File.Exists(Path.Combine(path,"pexstart.bat"))) return;
            // Only lines above the marker line are searched, so settings below it are ignored.
            string[] lines = File.ReadAllLines(Path.Combine(path,"pexstart.bat")).TakeWhile(x=>!x.Contains("bis hierher konfigurieren")).ToArray();
            TsProDir = GetEnvValue(lines, "TSPRODIR");
            SolidPowerParts = GetEnvValue(lines,"SOLIDPOWER_PARTS");
            // Both values are overwritten on every read, so a batch file lacking them clears
            // earlier values. UseTsPro is true if either value is found, e.g. with only
            // SOLIDPOWER_PARTS set.
            UseTsPro = !TsProDir.IsEmpty() || !SolidPowerParts.IsEmpty();
        }
    }
}
