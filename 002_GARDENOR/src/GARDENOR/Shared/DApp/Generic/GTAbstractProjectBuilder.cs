/*
 * A base for project builders that create IGTGenericProject instances behind two gates. Create and
 * CreateOne first ask ActivatorContext.IsActive, then the licence manager with LicContext, and
 * only then call the subclass's DoCreate or DoCreateOne. When either gate fails, Create returns an
 * empty list and CreateOne returns null. Static helpers read the project and project-UI names from
 * the command-line arguments and check project rights.
 */
using System.Collections.Generic;
using GARDENOR.Shared.Enums;
using Shared;
using Shared.DApp;
using Shared.DApp.Generic;
using Shared.Extensions;
using Shared.License;

namespace GARDENOR.Shared.DApp.Generic
{
    public abstract class GTAbstractProjectBuilder<TLicContext, TActivatorContext, TPrjConfiguration>
        : IGTProjectBuilder<TPrjConfiguration>
        where TLicContext : GTAbstractLicenseContext
        where TActivatorContext : GTAbstractActivatorContext
        where TPrjConfiguration : IGTProjectConfiguration
    {
        protected readonly TActivatorContext ActivatorContext;

        protected readonly TLicContext LicContext;

        protected GTAbstractProjectBuilder(TLicContext licContext, TActivatorContext activatorContext)
        {
            LicContext = licContext;

            ActivatorContext = activatorContext;
        }

        #region IGTProjectBuilder Members

        public abstract List<IGTGenericProject> DoCreate(bool force);

        public abstract IGTGenericProject DoCreateOne(TPrjConfiguration prj);

        public IEnumerable<IGTGenericProject> Create(bool force)
        {
            // && short-circuits, so the licence is not checked while the activator is inactive.
            return ActivatorContext.IsActive() && CheckLicense()
                ? DoCreate(force)
                : new List<IGTGenericProject>();
        }

        public IGTGenericProject CreateOne(TPrjConfiguration prj)
        {
            return ActivatorContext.IsActive() && CheckLicense() ? DoCreateOne(prj) : null;
        }

        protected static string GetProjectFromCmdArgs()
        {
            // The prefixed key wins; the bare "p" is read only when the prefixed value is empty.
            var o = GTAbstractGlobals.CmdArgs.GetCmdArg("gardenor:p");

            if (o.IsEmpty()) o = GTAbstractGlobals.CmdArgs.GetCmdArg("p");

            return o;
        }

        protected static string GetProjectUiFromCmdArgs()
        {
            // Same precedence as the project argument: "gardenor:pui" before "pui".
            var o = GTAbstractGlobals.CmdArgs.GetCmdArg("gardenor:pui");

            if (o.IsEmpty()) o = GTAbstractGlobals.CmdArgs.GetCmdArg("pui");

            return o;
        }

        /// <summary>
        /// Checks only whether a key is present, whereas GetProjectFromCmdArgs falls back to "p"
        /// when the prefixed value is empty.
        /// </summary>
        protected static bool IsProjectGivenInCmdArgs()
        {
            return GTAbstractGlobals.CmdArgs.ContainsKey("p") ||
                   GTAbstractGlobals.CmdArgs.ContainsKey("gardenor:p");
        }

        /// <summary>
        /// Access is granted if any source allows it: everyone, then user, then computer, then
        /// LDAP. Checking stops at the first true.
        /// </summary>
        protected static bool UserHasProjectRights(long prjId, GTProjectType prjType)
        {
            return Util.GTRightUtil.EveryoneHasProjectRights(prjId, prjType) ||
                   Util.GTRightUtil.UserHasProjectRights(prjId, prjType, null) ||
                   Util.GTRightUtil.ComputerHasProjectRights(prjId, prjType, null) ||
                   Util.GTRightUtil.LdapHasProjectRights(prjId, prjType);
        }

        #endregion

        #region Methods

        private bool CheckLicense()
        {
            return GTGlobals.LicenseManager.CheckBuilderLicense(LicContext);
        }

        #endregion
    }
}
