/*
 * Builds app definitions only when a fresh instance of the activator type Ac reports itself
 * active. Otherwise it returns an empty list, and subclasses supply DoCreate.
 */
using System;
using System.Collections.Generic;
using Shared.DApp.Generic;

namespace GARDENOR.Shared.DApp.Generic.Builder{
	public abstract class GTAbstractDefinitionBuilder<Ac> : IGTDefinitionBuilder where Ac : IGTActivatorContext{
		public List<IGTAppDefinition> Create() {
			return IsActive() ? DoCreate() : new List<IGTAppDefinition>(0);
		}

		private bool IsActive() {
			// Ac needs a public parameterless constructor, and each call to Create builds a new
			// instance.
			IGTActivatorContext _activator = Activator.CreateInstance<Ac>();
			return _activator.IsActive();
		}

		protected abstract List<IGTAppDefinition> DoCreate();

	}
}
