using System.Windows.Controls;
using Shared.DB.Enums;

namespace GARDENOR.Shared.UI.Generics
{
    /// <summary>
    /// Base of the configurator's screens: its position among them and the group type it edits.
    /// </summary>
    public class GTUserControl : UserControl
    {
        public GTUserControl(int position, GTAccessGroupType groupType)
        {
            Position = position;
            GroupType = groupType;
        }

        public GTAccessGroupType GroupType { get; }
        public int Position { get; }
    }
}
