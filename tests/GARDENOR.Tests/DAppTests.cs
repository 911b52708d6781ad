/*
 * Tests parts of the shared DApp layer that need no database. One is a project builder derived the
 * way the CAD applications derive theirs; with the licence state seen here, it reaches neither of
 * its own build methods. The other is GTTblSystemEnvDto: its fresh values are Inherit until
 * SetToDefault puts in the factory values, and its flexserver timeout string converts to
 * milliseconds.
 */
using Api.Enums.SUT;
using GARDENOR.Shared.DApp.Generic;
using GARDENOR.Shared.DB.DTO;
using Shared;
using Shared.DApp.Generic;
using Shared.Enums.SUT;
using Shared.License;
using Xunit;

namespace GARDENOR.Tests
{
    public class DAppTests
    {
        /// <summary>
        /// An empty subclass, needed only to fill the builder's licence-context type parameter.
        /// </summary>
        private class GTTestLicenseContext : GTAbstractLicenseContext
        {
        }

        /// <summary>
        /// A project builder as the CAD applications derive theirs; it notes whether it was asked to build.
        /// </summary>
        private class GTTestProjectBuilder : GTAbstractProjectBuilder<GTTestLicenseContext, GTAlwaysActiveContext, GTCreoProjectDto>
        {
            /// <summary>
            /// GTAlwaysActiveContext serves as the activity context, so the builder is active and
            /// only the licence decides the outcome.
            /// </summary>
            public GTTestProjectBuilder() : base(new GTTestLicenseContext(), new GTAlwaysActiveContext())
            {
            }

            /// <summary>
            /// Either override sets this flag, so a false value after Create and CreateOne shows
            /// the base class returned before calling them.
            /// </summary>
            public bool Built { get; private set; }

            public override List<IGTGenericProject> DoCreate(bool force)
            {
                Built = true;
                return new List<IGTGenericProject>();
            }

            public override IGTGenericProject DoCreateOne(GTCreoProjectDto prj)
            {
                Built = true;
                return null;
            }
        }

        /// <summary>
        /// The licence server holds no licence, so an active builder creates nothing: an empty list, no single project.
        /// </summary>
        [Fact]
        public void ProjectBuilderCreatesNothingWithoutALicence()
        {
            var builder = new GTTestProjectBuilder();

            Assert.Empty(builder.Create(true));
            Assert.Null(builder.CreateOne(new GTCreoProjectDto { ProjectId = 1, ProjectName = "PrjA" }));
            Assert.False(builder.Built);
            // HasAdvExtLic is also false in this run.
            Assert.False(GTGlobals.HasAdvExtLic);
        }

        [Fact]
        public void SystemEnvDefaultsReplaceInheritWithFactoryValues()
        {
            var env = new GTTblSystemEnvDto();
            Assert.Equal(GTYesNo.Inherit, env.TbxAdmin);
            Assert.Equal(GTConfigFileLocation.Inherit, env.ConfigFileLocation);

            // SetToDefault changes the instance in place and returns it, so calls can be chained.
            Assert.Same(env, env.SetToDefault());

            Assert.Equal(GTYesNo.No, env.TbxAdmin);
            Assert.Equal(GTYesNo.No, env.SutTbxAdmin);
            Assert.Equal(GTConfigFileLocation.Usr, env.ConfigFileLocation);
            Assert.Equal(GTUiFileLocation.AppData, env.UiFileLocation);
            Assert.Equal(GTDisplayProjects.Yes, env.DisplayInvalidProjects);
            // FilterCreoLang is not among the values SetToDefault sets, so it stays Inherit.
            Assert.Equal(GTYesNo.Inherit, env.FilterCreoLang);
            // The id becomes -1, and the timeout becomes the string "30", which is read as seconds
            // below.
            Assert.Equal(-1L, env.IntSystemEnvId);
            Assert.Equal("30", env.TimeoutFlexserver);
        }

        /// <summary>
        /// The string is seconds times 1000, so "45" gives 45000; zero and text that doesn't parse
        /// both fall back to 30 seconds, which is 30000.
        /// </summary>
        [Theory]
        [InlineData("45", 45000)]
        [InlineData("0", 30000)]
        [InlineData("abc", 30000)]
        public void FlexserverTimeoutIsSecondsWithThirtyAsFallback(string seconds, int milliseconds)
        {
            Assert.Equal(milliseconds, new GTTblSystemEnvDto { TimeoutFlexserver = seconds }.TimeoutFlexserverInMilliseconds);
        }
    }
}
