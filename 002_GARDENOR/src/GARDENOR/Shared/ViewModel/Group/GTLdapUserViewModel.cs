using System.Collections.ObjectModel;
using System.DirectoryServices.Protocols;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;
using Shared;

namespace GARDENOR.Shared.ViewModel.Group
{
    /// <summary>
    /// The users the LDAP queries of a group find, with the alias stored for a shadow user. The
    /// directory server (host:port) and the search base are the settings gardenor:ldapServer and gardenor:ldapBase.
    /// </summary>
    public class GTLdapUserViewModel : ObservableCollection<GTSimpleGroupEntryDto>
    {
        public void LoadAllUsers(string query, long groupId)
        {
            using var connection = new LdapConnection(GTGlobals.CmdArgs.GetCmdArg("gardenor:ldapServer"));
            // Windows signs in with the user's account; elsewhere the directory is read anonymously.
            connection.AuthType = OperatingSystem.IsWindows() ? AuthType.Negotiate : AuthType.Anonymous;
            connection.SessionOptions.ProtocolVersion = 3;
            var response = (SearchResponse)connection.SendRequest(new SearchRequest(
                GTGlobals.CmdArgs.GetCmdArg("gardenor:ldapBase"), query, SearchScope.Subtree, "sAMAccountName", "uid", "cn", "displayName"));
            var aliases = GTDataBase.GetInstance().GetShadowUserAliases();
            foreach (SearchResultEntry entry in response.Entries)
            {
                Add(new GTSimpleGroupEntryDto
                {
                    Name = Value(entry, "sAMAccountName") ?? Value(entry, "uid") ?? Value(entry, "cn"),
                    Alias = aliases.TryGetValue(entry.DistinguishedName, out var alias) ? alias : Value(entry, "displayName"),
                    ObjectSid = entry.DistinguishedName,
                    GroupId = groupId
                });
            }
        }

        public void Reset()
        {
            Clear();
        }

        private static string Value(SearchResultEntry entry, string attribute)
        {
            return entry.Attributes[attribute]?[0]?.ToString();
        }
    }
}
