/*
 * Activator context that currently returns true unconditionally, just like GTAlwaysActiveContext.
 */
namespace GARDENOR.Shared.DApp.Generic{
	public class GTCedActiveContext: GTAbstractActivatorContext {
		public override bool IsActive() {
			return true;
		}
	}
}
