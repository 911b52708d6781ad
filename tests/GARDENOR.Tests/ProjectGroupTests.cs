/*
 * Seeds projects and a project group in the collection's database and fills the container's
 * project registry. It then drives the grid and the add dialog view models; the grid's visible
 * list is PrjList filtered by its FilterFunc. A second test grants a project to a user group and
 * asks the rights helper about a member and a non-member.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Core;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.Util;
using GARDENOR.ViewModel;
using Shared.DB.Model;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// The project grid's view model (the container's, as the grid and the add dialog share it) and
    /// the add dialog's view model on a project group; the project rights.
    /// </summary>
    [Collection("sut.db")]
    public class ProjectGroupTests
    {
        private readonly GardenorDbFixture _fixture;

        public ProjectGroupTests(GardenorDbFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ProjectsOfAGroupAreListedAddedAndRemoved()
        {
            long groupId;
            // Taken before the rows exist; its Fetch further down is what makes the new projects
            // known to it.
            var registry = Ioc.Default.GetService<GTProjectRegistry>();
            using (var db = _fixture.Context())
            {
                var group = new GTTblProjectGrouping { Name = "Tests" };
                var alpha = new GTTblProject { TxtProjectName = "Alpha" };
                var beta = new GTTblProject { TxtProjectName = "Beta" };
                db.TblCustomProjectGroup.Add(group);
                db.TblProject.AddRange(alpha, beta);
                db.SaveChanges();
                // The association needs both generated keys, so it is added only after the first
                // SaveChanges.
                db.TblCustomProjectGroupAssociation.Add(new GTCustomProjectGroupAssocEntity { CpgId = group.IntId, PrjId = alpha.IntProjectId });
                db.SaveChanges();
                groupId = group.IntId;
            }

            // As the start fills it.
            registry.Fetch();

            var grid = Ioc.Default.GetService<GTRoleProjectViewModel>();
            // Setting GroupId is what loads the grid, here showing only Alpha, the one associated
            // project.
            grid.GroupId = groupId;
            Assert.Equal(new[] { "Alpha" }, Shown(grid));

            var dialog = new GTProjectGroupEntryViewModel();
            dialog.LoadAllProjectsNotInProjectGroup(groupId);
            // Beta is the only seeded project outside the group, so the offer must hold it.
            var offered = dialog.Single(p => p.Name == "Beta");
            Assert.DoesNotContain(dialog, p => p.Name == "Alpha");
            // The offered item's own id and type are passed, as the dialog would send them.
            GTProjectGroupEntryViewModel.OnAddProjectToProjectGroup(offered.Id, offered.ProjectType, groupId);
            // The grid reloads with the group id it already has.
            grid.GroupId = groupId;
            Assert.Equal(new[] { "Alpha", "Beta" }, Shown(grid));

            // RemoveProjectFromGroup acts on SelectedPrj, so the row is selected first.
            grid.SelectedPrj = grid.PrjList.Single(p => p.Name == "Alpha");
            grid.RemoveProjectFromGroup();
            Assert.Equal(new[] { "Beta" }, Shown(grid));
        }

        /// <summary>
        /// A project granted to a user group (TblPrjUnitAggregation) is the right of its members only.
        /// </summary>
        [Fact]
        public void ProjectRightsComeFromTheUserGroupsHoldingTheUser()
        {
            var group = GTDataBase.GetInstance().CreateUserGroup();
            using (var db = _fixture.Context())
            {
                var member = new GTUserEntity { TxtUserName = "member" };
                db.TblUser.AddRange(member, new GTUserEntity { TxtUserName = "other" });
                db.SaveChanges();
                // Only the user named "member" joins the group; "other" stays outside it.
                GTDataBase.GetInstance().AddMemberToGroup(member.IntUserId, group.IntId);
                // Project 42 of type Creo is granted to the group as the ancestor, not to any user
                // directly.
                db.TblPrjUnitAggregation.Add(new GTTblPrjUnitAggregation { AncestorId = group.IntId, ItemId = 42, PrjType = GTProjectType.Creo });
                db.SaveChanges();
            }

            Assert.True(GTRightUtil.UserHasProjectRights(42, GTProjectType.Creo, "member"));
            Assert.False(GTRightUtil.UserHasProjectRights(42, GTProjectType.Creo, "other"));
        }

        /// <summary>
        /// Sorted names let the asserts compare plain sequences, whatever order the grid keeps.
        /// </summary>
        private static IEnumerable<string> Shown(GTRoleProjectViewModel grid) => grid.PrjList.Where(grid.FilterFunc).Select(p => p.Name).OrderBy(n => n);
    }
}
