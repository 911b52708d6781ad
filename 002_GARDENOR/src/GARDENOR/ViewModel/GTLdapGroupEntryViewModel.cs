/*
 * Each GTLdapGroupQueryViewModel wraps one stored LDAP query entity, and edits to Query and
 * Comment are written straight into that entity. GTLdapGroupEntryViewModel is the list of these
 * for one group. Its Fetch reloads the queries from the database, resets the LDAP user view model
 * and loads users for each query, then appends a blank entry for new input. SaveGroup persists an
 * entry and then asks the Ioc-registered list to reload, so every entry object is rebuilt after a
 * save.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;
using Shared.DB.Model;
using GARDENOR.Shared.ViewModel;
using GARDENOR.Shared.ViewModel.Group;
using Shared.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;

namespace GARDENOR.ViewModel {
    public class GTLdapGroupQueryViewModel : GTBindableBaseNoValidation {
        private readonly bool _init;
        private string _comment;
        private long _groupId;
        private bool _locked;
        private string _query;

        public GTLdapGroupQueryViewModel(GTLdapQueryEntity query, long groupId) {
            QueryDto = query;
            GroupId = groupId;
            Query = query.Query;
            Comment = query.Comment;
            // The entity stores the lock as an integer; only 1 counts as locked.
            Locked = query.Locked == 1;
            _init = true;
        }


        public string Comment {
            get => _comment;
            set {
                    // The entity is written before SetProperty, so it is updated even when the
                    // value is unchanged.
                    QueryDto.Comment = value;
                    SetProperty(ref _comment, value);
                }
        }


        public long GroupId {
            get => _groupId;
            set => SetProperty(ref _groupId, value);
        }

        public bool Locked {
            get => _locked;
            // Locked is not copied into the entity; SaveGroup passes it to SaveLdapQuery as a
            // separate argument.
            set => SetProperty(ref _locked, value);
        }

        public string Query {
            get => _query;
            set {
                    QueryDto.Query = value;
                    SetProperty(ref _query, value);
                }
        }
        public GTLdapQueryEntity QueryDto { get; private set; }
        
        internal void SaveGroup(){
            if (!_init) return;
            // The returned entity replaces QueryDto. The list's Update then fetches the whole
            // group again, which replaces this entry object in the list.
            var result = GTDataBase.GetInstance().SaveLdapQuery(QueryDto, GroupId, Locked);
            QueryDto = result;
            Ioc.Default.GetService<GTLdapGroupEntryViewModel>()?.Update(result, GroupId);
        }
    }
    public class GTLdapGroupEntryViewModel : ObservableCollection<GTLdapGroupQueryViewModel> {
        public void Fetch(long groupId) {
            var users = Ioc.Default.GetService<GTLdapUserViewModel>();
            // Users are reset once, and LoadAllUsers then runs for each query, so the user view
            // holds users from all of the group's queries.
            users?.Reset();
            Clear();
            var queries = GTDataBase.GetInstance().GetLdapQueries(groupId);
            foreach (var query in queries) {
                Add(new GTLdapGroupQueryViewModel(query, groupId));
                users?.LoadAllUsers(query.Query, groupId);
            }

            // Add an empty entry to force a new entry line 
            Add(new GTLdapGroupQueryViewModel(new GTLdapQueryEntity(), groupId));
        }

        public void OnRemoveComputerFromGroup(long id) {
            // First throws InvalidOperationException when no entry's QueryDto.IntId equals id.
            var model = this.First(x => x.QueryDto.IntId == id);
            GTDataBase.GetInstance().DeleteQueryString(model.QueryDto);
            Fetch(model.GroupId);
        }

        public static void SaveShadowUser(GTSimpleGroupEntryDto ctx) {
            GTDataBase.GetInstance().UpdateShadowUser(ctx);
        }

        public void Update(GTLdapQueryEntity entry, long groupId) {
            Fetch(groupId);
        }
    }
}
