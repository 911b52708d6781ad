/*
 * Seeds a user or a computer in the shared "sut.db" collection database through a fixture context,
 * then drives the group view models as the add dialogs do. CreateNewGroup makes the group and a
 * static add method links the entity. Reloaded or new view models are then read back to see three
 * things: the offer list shrinks, the member list grows, and a computer group stays out of the
 * user group list.
 */
using GARDENOR.Shared.DB.DTO;
using GARDENOR.ViewModel;
using Shared.DB.Enums;
using Shared.DB.Model;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// Users and computers added to a group, the way the add dialogs do it.
    /// </summary>
    [Collection("sut.db")]
    public class GroupMemberTests
    {
        /// <summary>
        /// The collection's shared database fixture; its Context opens a separate EF context for
        /// seeding.
        /// </summary>
        private readonly GardenorDbFixture _fixture;

        public GroupMemberTests(GardenorDbFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void UserAddedToAGroupLeavesTheOfferAndBecomesAMember()
        {
            long userId;
            using (var db = _fixture.Context())
            {
                var user = new GTUserEntity { TxtUserName = "jdoe" };
                db.TblUser.Add(user);
                db.SaveChanges();
                // The generated key can only be read after SaveChanges, when EF has filled it in.
                userId = user.IntUserId;
            }

            var group = new GTComputerUserGroupViewModel().CreateNewGroup(GTGroupType.User);
            var dialog = new GTUserGroupEntryViewModel();
            dialog.LoadAllUsersNotInGroup(group);
            // The dialog view model is itself the list of offered users, so it is searched
            // directly.
            Assert.Contains(dialog, x => x.Id == userId);

            GTUserGroupEntryViewModel.OnAddUserToGroup(userId, group);
            // Reloading the same dialog after the add is what shows the user has left the offer.
            dialog.LoadAllUsersNotInGroup(group);
            var members = new GTUserGroupEntryViewModel();
            members.FetchUserGroupsEntries(group.Id);

            Assert.DoesNotContain(dialog, x => x.Id == userId);
            // One tuple compare checks both the member's name and that the row carries the group's
            // name.
            Assert.Equal(("jdoe", group.Name), (members.Single().Name, members.Single().GroupName));
        }

        [Fact]
        public void ComputerGroupsAreListedApartFromUserGroups()
        {
            long computerId;
            using (var db = _fixture.Context())
            {
                var computer = new GTComputerEntity { TxtComputerName = "ws-042" };
                db.TblComputer.Add(computer);
                db.SaveChanges();
                computerId = computer.IntComputerId;
            }

            var groups = new GTComputerUserGroupViewModel();
            var group = groups.CreateNewGroup(GTGroupType.Computer);
            GTUserGroupEntryViewModel.OnAddComputerToGroup(computerId, group);
            var members = new GTComputerGroupEntryViewModel();
            members.FetchComputerGroupsEntries(group.Id);
            // Reloaded after the computer group exists, so the last assert can tell whether
            // computer groups are kept out.
            groups.FetchUserGroups();

            Assert.Equal("ws-042", members.Single().Name);
            Assert.DoesNotContain(group, groups);
        }
    }
}
