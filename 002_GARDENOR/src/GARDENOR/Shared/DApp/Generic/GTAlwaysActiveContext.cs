/*
 * Activator context whose IsActive always returns true, so its builders always run.
 */
namespace GARDENOR.Shared.DApp.Generic{
	public class GTAlwaysActiveContext: GTAbstractActivatorContext {
		public override bool IsActive() {
			return true;
		}
	}
}
