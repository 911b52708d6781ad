using System.IO;
using System.Windows.Controls;

namespace Shared.UI;

/// <summary>
/// Shows the about page (an HTML file) in a browser.
/// </summary>
public class GTAbout : UserControl
{
    private readonly WebBrowser _browser = new();
    private readonly string _htmlPath;

    public GTAbout(string htmlPath)
    {
        _htmlPath = htmlPath;
        Content = _browser;
    }

    public void ShowBrowser()
    {
        if (File.Exists(_htmlPath))
        {
            _browser.Navigate(new Uri(_htmlPath));
        }
    }
}
