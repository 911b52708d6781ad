/*
 * Code-behind for a resource view whose DataContext is expected to be a
 * BelneVanServerResourceViewModel holding a main server and its satellites. On construction it
 * sends its help page, fetches data, and then checks the main server's TxtPath. When TxtPath is
 * missing, it disables satellite creation and makes the web API field read-only. Save writes the
 * main server to the database only when TxtPath is set. The refresh handler asks the view model to
 * update its satellites.
 */
using GARDENOR.ViewModel;
using CommunityToolkit.Mvvm.Messaging;
using Shared.DB.Enums;
using Shared.Extensions;
using Shared.Messages;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Shared.DB.DTO;
using GARDENOR.Shared.UI.Generics;

namespace GARDENOR.Configurator.UI.Controls.Ressources {
    /// <summary>
    ///     Interaktionslogik für BelneVanServerView.xaml
    /// </summary>
    public partial class BelneVanServerView : GTUserControl
    {
        public BelneVanServerView() : base(1, GTAccessGroupType.Standard)
        {
            InitializeComponent();

            // Tells the help browser which page belongs to this view.
            WeakReferenceMessenger.Default.Send(new GTHelpBrowseMessage("res_synchserver.html"));

            (DataContext as BelneVanServerResourceViewModel)?.FetchData();

            BelneVanServerDto? sMain = (DataContext as BelneVanServerResourceViewModel)?.MainServer;
            // With a TxtPath the controls keep their XAML state; a missing view model, main server
            // or path falls through to locking them.
            if (sMain?.TxtPath != null) return;

            CreatSatServer.IsEnabled = false;
            webApi.IsReadOnly = true;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (e.Uri.AbsoluteUri.IsEmpty()) return;
            // Links with an empty absolute URI are ignored; any other URI is passed to
            // Process.Start.
            Process.Start(e.Uri.AbsoluteUri);
        }

        private void RefreshSatellites(object sender, RoutedEventArgs e)
        {
            (DataContext as BelneVanServerResourceViewModel)?.UpdateSatellites();
        }

        private void Save(object sender, RoutedEventArgs e)
        {
            BelneVanServerDto? sMain = (DataContext as BelneVanServerResourceViewModel)?.MainServer;
            // Nothing is saved when there is no view model, no main server or no TxtPath.
            if (sMain?.TxtPath == null) return;
            Shared.DB.GTDataBase.GetInstance().SaveSyncServer(sMain);
        }
    }
}
