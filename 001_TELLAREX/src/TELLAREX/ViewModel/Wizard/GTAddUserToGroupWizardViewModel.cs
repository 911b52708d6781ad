using TELLAREX.Worker;
using Shared.Extensions;
using Shared.Util;
using Shared.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace TELLAREX.ViewModel.Wizard;

public class GTAddUserToGroupWizardViewModel : GTGenericAdminViewModel
{
    public GTAddUserToGroupWizardViewModel() {
        // The collections exist from construction, so FetchData can Clear them without a null
        // check.
        _users = new ObservableCollection<GTSelectItem>();
        _rightGroups = new ObservableCollection<GTSelectItem>();
    }

    private ObservableCollection<GTSelectItem> _rightGroups;

    public ObservableCollection<GTSelectItem> RightGroups {
        get { return _rightGroups;}
        set { SetProperty(ref _rightGroups, value);}
    }

    private GTSelectItem _selectedRightGroup;

    public GTSelectItem SelectedRightGroup {
        get { return _selectedRightGroup;}
        set { SetProperty(ref _selectedRightGroup, value);}
    }

    private ObservableCollection<GTSelectItem> _users;
    public ObservableCollection<GTSelectItem> Users {
        get { return _users;}
        set { SetProperty(ref _users, value);}
    }

    protected override void DoRestoreValuesOrDefault(bool ignoreLastSettings)
    {
    }

    protected override void FetchTelemetry()
    {
    }

    protected override void ListAviEnvs(string path)
    {
        base.ListAviEnvs(path);
        foreach (string envName in AviCadPoolEnvs.Where(x => x.Split('|')[1].Replace("Version","").Trim().VersionToLong() < "11.0.0.0".VersionToLong()).ToList())
        {
         AviCadPoolEnvs.Remove(envName);   
        }
    }

    protected override void OpenFileDialog(string s)
    {
      // The dialog starts at the current pool folder; cancelling returns null and leaves
      // CadPoolPath unchanged. The key s is not used.
      string? path= OpenFolderDialog(CadPoolPath);
      if (path == null) return;
      CadPoolPath = path;
    }

    public void FetchData()
    {
        FetchBaseData(true);
    }


    public void FetchData(string currentInstallation)
    {
        Users.Clear();
        RightGroups.Clear();
            
        // "Everyone" is added first with Id -1, so it sits above the entries the worker adds.
        Users.Add(new GTSelectItem(){ Id = -1, Name = "Everyone" });
       // The database directory is CadPoolPath plus the trimmed name before '|', e.g. "Env1 |
       // Version 11.2" gives CadPoolPath\Env1.
       GTDbWorker.GetUsersAndRightGroupsSyncAndLicServer(Path.Combine(CadPoolPath,currentInstallation.Split('|')[0].Trim()),this);
    }

    public void Save(string currentInstallation)
    {
        // This uses the same directory rule as FetchData, so saving writes to the environment that
        // was loaded.
        GTDbWorker.SaveUserToGroup(Path.Combine(CadPoolPath,currentInstallation.Split('|')[0].Trim()), this);
    }
    /// <summary>
    /// Bindable row used for both users and groups; Selected carries the checkbox state the worker
    /// can read back.
    /// </summary>
    public class GTSelectItem: GTBindableBaseNoValidation
    {
        private long _groupId;

        public long GroupId {
            get { return _groupId;}
            set { SetProperty(ref _groupId, value);}
        }

        private long _id;

        public long Id {
            get { return _id;}
            set { SetProperty(ref _id, value);}
        }

        private string? _name;
        public string? Name {
            get { return _name;}
            set { SetProperty(ref _name, value);}
        }

        private bool _selected;

        public bool Selected
        {
            get { return _selected;}
            set { SetProperty(ref _selected, value);}
        }
    }
}
