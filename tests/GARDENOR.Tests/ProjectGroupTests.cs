using CommunityToolkit.Mvvm.DependencyInjection;
using GARDENOR.Core;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.ViewModel;
using Shared.DApp.Generic;
using Shared.DB.Model;
using Xunit;

namespace GARDENOR.Tests
{
    /// <summary>
    /// The project grid's view model (the container's, as the grid and the add dialog share it) and
    /// the add dialog's view model on a project group.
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
            var registry = Ioc.Default.GetService<GTProjectRegistry>();
            using (var db = _fixture.Context())
            {
                var group = new GTTblProjectGrouping { Name = "Tests" };
                var alpha = new GTTblProject { TxtProjectName = "Alpha" };
                var beta = new GTTblProject { TxtProjectName = "Beta" };
                db.TblCustomProjectGroup.Add(group);
                db.TblProject.AddRange(alpha, beta);
                db.SaveChanges();
                db.TblCustomProjectGroupAssociation.Add(new GTCustomProjectGroupAssocEntity { CpgId = group.IntId, PrjId = alpha.IntProjectId });
                db.SaveChanges();
                groupId = group.IntId;
                registry.Add(new TestProject(alpha.IntProjectId, "Alpha"));
                registry.Add(new TestProject(beta.IntProjectId, "Beta"));
            }

            var grid = Ioc.Default.GetService<GTRoleProjectViewModel>();
            grid.GroupId = groupId;
            Assert.Equal(new[] { "Alpha" }, Shown(grid));

            var dialog = new GTProjectGroupEntryViewModel();
            dialog.LoadAllProjectsNotInProjectGroup(groupId);
            var offered = dialog.Single(p => p.Name == "Beta");
            Assert.DoesNotContain(dialog, p => p.Name == "Alpha");
            GTProjectGroupEntryViewModel.OnAddProjectToProjectGroup(offered.Id, offered.ProjectType, groupId);
            // The grid reloads with the group id it already has.
            grid.GroupId = groupId;
            Assert.Equal(new[] { "Alpha", "Beta" }, Shown(grid));

            grid.SelectedPrj = grid.PrjList.Single(p => p.Name == "Alpha");
            grid.RemoveProjectFromGroup();
            Assert.Equal(new[] { "Beta" }, Shown(grid));
        }

        private static IEnumerable<string> Shown(GTRoleProjectViewModel grid) => grid.PrjList.Where(grid.FilterFunc).Select(p => p.Name).OrderBy(n => n);

        private sealed class TestProject : IGTGenericProject
        {
            public TestProject(long id, string name)
            {
                Id = id;
                Name = name;
            }

            public long Id { get; }
            public string Name { get; }
            public string Description => null;
            public GTProjectType ProjectType => GTProjectType.Creo;
        }
    }
}
