/*
 * Describes one CAD system by its Name and three UI controls keyed by strings, built in the
 * constructor. Its Name is the one GTAddComponentViewModel.FetchData selects by default.
 */
using System.Collections.Generic;
using System.Windows;
using TELLAREX.UI.Control;

namespace TELLAREX.ViewModel.Controls.Impl
{
    public class GTCreoComponent : IGTCadSystemComponent
    {
        public GTCreoComponent()
        {
            Name = "Creo Parametric";
            ComponentMap = new Dictionary<string, UIElement>
            {
                { "Tellarex_Data_Packages", new GTDataPackageComponentUi() },
                { "Tellarex_Projects", new GTProjectComponentUi() },
                {"Tellarex_Toolkit_Application", new GTToolkitAppComponentUi()}
            };
        }

        public Dictionary<string, UIElement> ComponentMap { get; set; }
        public string Name { get; }
    }
}
