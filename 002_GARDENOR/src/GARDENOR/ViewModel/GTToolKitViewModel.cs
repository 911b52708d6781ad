/*
 * A bindable holder for a toolkit's name, its ConfigProFile value and an active flag. Each
 * property setter raises change notification through SetProperty.
 */
using GARDENOR.Core;
using GARDENOR.Shared.ViewModel;
using Shared.ViewModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace GARDENOR.ViewModel {
	public class GTToolKitViewModel : GTBindableBaseNoValidation {
		#region Backfield
		private string _configProFile;
		private bool _active;
		private string _toolkitName;
		#endregion

		#region Properties
		public string ConfigProFile {
			get => _configProFile;
			set => SetProperty(ref _configProFile, value);
		}

		public bool Active {
			get => _active;
			set => SetProperty(ref _active, value);
		}

		public string ToolkitName {
			get => _toolkitName;
			set => SetProperty(ref _toolkitName, value);
		}
		#endregion

		#region Constructor && Init
		public GTToolKitViewModel(string configProFile, string toolkitName, bool active) {
			// The backing fields are written directly, so construction raises no property-change
			// notifications.
			_configProFile = configProFile;
			_toolkitName = toolkitName;
			_active = active;
    }
	
		#endregion
	}
}
