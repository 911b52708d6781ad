/*
 * Base for activator contexts, and subclasses decide through IsActive whether their feature runs.
 */
using Shared.DApp.Generic;

namespace GARDENOR.Shared.DApp.Generic{
	public abstract class GTAbstractActivatorContext: IGTActivatorContext {
		public abstract bool IsActive();
	}
}
