// Stand-in for ControlzEx.Theming.ThemeManager and ThemeSyncMode (shipped with MahApps.Metro). The
// stand-in has no look and holds no themes, so syncing with Windows has no theme to switch to.
namespace ControlzEx.Theming
{
    public enum ThemeSyncMode
    {
        DoNotSync = 0,
        SyncWithAppMode = 1
    }

    public class ThemeManager
    {
        public static ThemeManager Current { get; } = new ThemeManager();

        public ThemeSyncMode ThemeSyncMode { get; set; }

        /// <summary>
        /// There is only the one plain theme here, so whatever ThemeSyncMode says, it stays.
        /// </summary>
        public void SyncTheme()
        {
        }
    }
}
