/*
 * Starts, through the LDAP fixture, a directory holding alice, bob and carol, then saves a user
 * group's query that excludes carol. The container's row and user view models are read without any
 * Fetch, so the asserts expect the save to have filled them. An edited alias must survive a
 * refetch, and deleting the query must empty the users.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Shared.ViewModel.Group;
using GARDENOR.ViewModel;
using Shared.DB.Enums;
using Shared.DB.Model;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// A group's LDAP query saved through its row's view model, run against a directory, a found
    /// user's alias kept, and the query deleted.
    /// </summary>
    [Collection("sut.db")]
    public class LdapQueryTests : IClassFixture<SlapdFixture>
    {
        /// <summary>
        /// The parameters are taken only so that xUnit creates both fixtures before the test runs.
        /// </summary>
        public LdapQueryTests(GardenorDbFixture fixture, SlapdFixture slapd)
        {
        }

        [Fact]
        public void SavedQueryFindsTheDirectorysPeopleAndIsDeleted()
        {
            var group = new GTComputerUserGroupViewModel().CreateNewGroup(GTGroupType.User);
            var row = new GTLdapGroupQueryViewModel(new GTLdapQueryEntity(), group.Id)
            {
                Query = "(&(objectClass=inetOrgPerson)(!(uid=carol)))", Comment = "people", Locked = true
            };
            row.SaveGroup();

            var rows = Ioc.Default.GetService<GTLdapGroupEntryViewModel>();
            var users = Ioc.Default.GetService<GTLdapUserViewModel>();
            Assert.Equal((2, true), (rows.Count, rows[0].Locked));
            // The filter drops uid=carol, so of the three people only alice and bob remain.
            Assert.Equal(new[] { "alice", "bob" }, users.Select(u => u.Name).OrderBy(n => n));
            Assert.Equal("Alice Adams", users.Single(u => u.Name == "alice").Alias);

            var bob = users.Single(u => u.Name == "bob");
            bob.Alias = "Robert";
            // The edited alias is stored for bob; after the refetch bob must keep it, while alice
            // keeps the directory's name.
            GTLdapGroupEntryViewModel.SaveShadowUser(bob);
            rows.Fetch(group.Id);
            Assert.Equal(("Robert", "Alice Adams"), (users.Single(u => u.Name == "bob").Alias, users.Single(u => u.Name == "alice").Alias));

            // The row is deleted by the saved query's id; one row is then expected to remain,
            // holding no query.
            rows.OnRemoveComputerFromGroup(rows[0].QueryDto.IntId);
            Assert.Equal(null, rows.Single().Query);
            Assert.Empty(users);
        }
    }
}
