/*
 * Base for configuration tasks that act on a project and an app. Only OnDo must be written, while
 * OnBeforeDo, OnAfterDo and OnValidate are optional hooks that do nothing unless overridden. The
 * type parameters tie the task to one app, its configurations, view model, license context and
 * activator context.
 */
using Shared.DApp;
using Shared.DApp.Generic;
using Shared.License;

namespace GARDENOR.Shared.DApp.Generic{
	public abstract class GTGenericTask<A, P, S, M, Lc, Ac> : IGTConfigTask<A, P, S, M, Lc, Ac>
		where A: IGTApp<P, S, M, Lc, Ac>
		where P: IGTProjectConfiguration
		where S: GTSystemConfiguration
		where M: GTAppViewModel
		where Lc: GTAbstractLicenseContext
		where Ac: GTAbstractActivatorContext
	{
		public abstract void OnDo(IGTBasicProject<P, S, Lc> prj, A app);
		public virtual void OnAfterDo(IGTBasicProject<P, S, Lc> prj, A app)
		{
			return;
		}

		public virtual void OnBeforeDo(IGTBasicProject<P, S, Lc> prj, A app)
		{
			return;
		}

		public virtual void OnValidate(IGTBasicProject<P, S, Lc> prj, A app)
		{
			return;
		}
	}
}
