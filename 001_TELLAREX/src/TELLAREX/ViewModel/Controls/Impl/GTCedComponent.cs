/*
 * Describes one CAD system by its Name and a map of string keys to the two UI controls it
 * contributes, both built in the constructor. GTAddComponentViewModel.FetchData finds this type by
 * reflection and creates it through the parameterless constructor.
 */
using System.Collections.Generic;
using System.Windows;
using TELLAREX.UI.Control;

namespace TELLAREX.ViewModel.Controls.Impl
{
    public class GTCedComponent : IGTCadSystemComponent
    {
        public GTCedComponent()
        {
            Name = "Creo Elements/Direct";
            ComponentMap = new Dictionary<string, UIElement>
            {
                { "Tellarex_Ced_Tspro_Dir", new GTTsProComponentUi() },
                { "Tellarex_Ced_SolidPowerParts", new GTSolidPowerPartsComponentUi() }
            };
        }

        public Dictionary<string, UIElement> ComponentMap { get; set; }
        public string Name { get; }
    }
}
