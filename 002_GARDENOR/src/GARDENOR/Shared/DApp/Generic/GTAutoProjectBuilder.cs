/*
 * Builds automatic projects only for users allowed to see them, handing the work to a subclass
 * otherwise skipped.
 */
using System.Collections.Generic;
using Shared;
using Shared.DApp;
using Shared.DApp.Generic;

namespace GARDENOR.Shared.DApp.Generic {

    public abstract class GTAutoProjectBuilder<Lc, Ac, Pc> : GTAbstractProjectBuilder<Lc, Ac, Pc>
             where Lc : global::Shared.License.GTAbstractLicenseContext
             where Ac : GTAbstractActivatorContext
           where Pc : IGTProjectConfiguration {

        protected GTAutoProjectBuilder(Lc licContext, Ac activatorContext) : base(licContext, activatorContext) {
        }

        /// <summary>
        /// Runs only after DoCreate's rights check passes; force is passed through unchanged.
        /// </summary>
        protected abstract List<IGTGenericProject> DoCreateAutoProject(bool force);

        public override List<IGTGenericProject> DoCreate(bool force) {
            // Users without the right get an empty list rather than null.
            if (! GTGlobals.UserRights.CanSeeAutoProject) {
                return new List<IGTGenericProject>();
            }

            return DoCreateAutoProject(force);
            
        }
    }
}
